using UnityEngine;
using UnityEngine.UI;

// Un botón del mapa que se abre al llegar a un nivel: hasta entonces muestra sus candados y no se puede pulsar.
public class ButtonController : MonoBehaviour
{
    [Header("Button")]
    [SerializeField]
    protected int unlockLevel;
    [SerializeField]
    protected GameObject[] locks;

    protected Button button;

    protected virtual void Awake()
    {
        button = GetComponent<Button>();
    }

    protected virtual void Start()
    {
        SetLocks(SqlQuery.getMaxLevel() < unlockLevel);
    }

    protected virtual void SetLocks(bool isLocked)
    {
        for (int i = 0; i < locks.Length; i++)
            locks[i].SetActive(isLocked);
        button.interactable = !isLocked;
    }
}
