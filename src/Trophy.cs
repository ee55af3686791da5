/*
 * Plain serializable data for one trophy, set in the scene.
 */
using System;

[Serializable]
public class Trophy
{
    public string name;
    public string triggerDescription;
    public string imageName;
    public int dotBonus;
}
