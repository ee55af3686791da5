/*
 * Base for panels; its Awake does nothing until a subclass overrides it.
 */
using UnityEngine;

public class Panel : MonoBehaviour
{
    protected virtual void Awake()
    {
    }
}
