/*
 * Escape toggles cursor lock and the lock state is sent to the look script each frame. A dropdown
 * is filled with the quality level names and the chosen level is applied.
 */
using System.Linq;
using TMPro;
using UnityEngine;

public class UISettings : MonoBehaviour
{
    [SerializeField]
    private FPSControl_transform lookscript;
    public bool cursorlocked = true;

    [SerializeField]
    private TMP_Dropdown dropdown;


    private void Start()
    {
        QualityOnStart();
    }

    private void Update()
    {
        CursorControl();
        SetQuality();
    }

    public void CursorControl()
    {
        if(Input.GetKeyDown(KeyCode.Escape))
        {
            if(cursorlocked == false)
            {
                Cursor.lockState = CursorLockMode.Locked;
                cursorlocked = !cursorlocked;
            }
            else
            {
                Cursor.lockState = CursorLockMode.None;
                cursorlocked = !cursorlocked;
            }
        }
        // Copied every frame, even with no key press, so this flag overrides the look script's
        // own.
        lookscript.cursorlocked = cursorlocked;
    }

    public void QualityOnStart()
    {
        dropdown.options.Clear();
        dropdown.AddOptions(QualitySettings.names.ToList());
        // Indexes match because the options are built in order from QualitySettings.names.
        dropdown.value = QualitySettings.GetQualityLevel();

        dropdown.onValueChanged.AddListener(delegate { SetQuality(); });
    }

    public void SetQuality()
    {
        QualitySettings.SetQualityLevel(dropdown.value);
    }
}
