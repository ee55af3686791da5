using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Base for behaviours that answer their Button's clicks and the pointer entering or leaving it.
/// </summary>
public abstract class ButtonExtension : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    protected Button button;

    protected virtual void Awake()
    {
        button = GetComponent<Button>();
        button.onClick.AddListener(HandleButtonClick);
    }

    protected virtual void OnDestroy()
    {
        button.onClick.RemoveListener(HandleButtonClick);
    }

    protected abstract void HandleButtonClick();

    public virtual void OnPointerEnter(PointerEventData eventData)
    {
    }

    public virtual void OnPointerExit(PointerEventData eventData)
    {
    }
}
