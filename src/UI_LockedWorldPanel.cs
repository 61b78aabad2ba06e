/*
 * Shows a locked world's number and unlock price in two serialized Text fields, and shows or hides
 * the panel by toggling its GameObject.
 */
using UnityEngine;
using UnityEngine.UI;

public class UI_LockedWorldPanel : MonoBehaviour
{
    [SerializeField]
    private Text _worldCountText = null;

    [SerializeField]
    private Text _worldUnlockPrice = null;

    public void Enable()
    {
        gameObject.SetActive(true);
    }

    public void Disable()
    {
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Writes the text only; call Enable separately to make the panel visible.
    /// </summary>
    public void Initialize(int worldId, int unlockPrice)
    {
        _worldCountText.text = worldId.ToString();
        _worldUnlockPrice.text = unlockPrice.ToString();
    }
}
