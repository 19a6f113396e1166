// A plain stand-in for the engine's TextMeshPro dropdown.
using System.Collections.Generic;
using UnityEngine.Events;

namespace TMPro;

public class TMP_Dropdown
{
    public List<string> options = new();
    public UnityEvent<int> onValueChanged = new();
    private int current;

    public int value
    {
        get => current;
        // The value is stored without clamping to the options, unlike TextMeshPro's dropdown,
        // which clamps it.
        set
        {
            if (value != current)
            {
                onValueChanged.Invoke(current = value);
            }
        }
    }

    public void AddOptions(List<string> options) => this.options.AddRange(options);
}
