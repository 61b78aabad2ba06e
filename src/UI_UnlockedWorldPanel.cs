/*
 * Fills an unlocked world's panel with its number, a "progress/max" label, a slider set to the
 * progress fraction and its artwork, and shows or hides it.
 */
using UnityEngine;
using UnityEngine.UI;

public class UI_UnlockedWorldPanel : MonoBehaviour
{
    [SerializeField]
    private Text _worldCountText = null;

    [SerializeField]
    private Text _worldProgressText = null;

    [SerializeField]
    private Slider _worldProgressSlider = null;

    [SerializeField]
    private Image _worldArtworld = null;

    public void Enable()
    {
        gameObject.SetActive(true);
    }

    public void Disable()
    {
        gameObject.SetActive(false);
    }

    /// <summary>
    /// A maxWorldProgress of zero makes the slider value Infinity, or NaN when progress is also
    /// zero, because the division is done in float.
    /// </summary>
    public void Initialize(int worldCount, int worldProgress, int maxWorldProgress, Color fillColor, Sprite panelSprite)
    {
        SetFillColor(fillColor);

        _worldCountText.text = worldCount.ToString();
        _worldProgressText.text = worldProgress.ToString() + "/" + maxWorldProgress.ToString();
        // Fraction of progress, e.g. 3 of 10 gives 0.3; the float cast stops integer division
        // truncating it to 0.
        _worldProgressSlider.value = (float)worldProgress / maxWorldProgress;
        _worldArtworld.sprite = panelSprite;
    }

    private void SetFillColor(Color fillColor)
    {
        // ColorBlock is a struct, so it is copied, edited and assigned back; setting a field on
        // the colors property directly would not compile.
        ColorBlock cb = _worldProgressSlider.colors;
        cb.disabledColor = fillColor;
        _worldProgressSlider.colors = cb;
    }
}
