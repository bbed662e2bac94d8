/*
 * Shows the video's progress as the fill of an Image, and seeks the video to the point the user
 * presses or drags on the bar.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.Video;

public class progress_bar : MonoBehaviour,IDragHandler,IPointerDownHandler
{
    public VideoPlayer videoplayer;
    public GameObject progressbar;
    private Image progress;
    void Awake()
    {
        progress = progressbar.GetComponent<Image>();
    }
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // The check avoids dividing by a zero frame count.
        if(videoplayer.frameCount > 0)
        {
            progress.fillAmount = (float)videoplayer.frame / (float)videoplayer.frameCount;
        }
    }

    public void OnDrag(PointerEventData eventData)
    {
        Tryskip(eventData);
    }
    public void OnPointerDown(PointerEventData eventData)
    {
        Tryskip(eventData);
    }
    public void Tryskip(PointerEventData eventData)
    {
        Vector2 localPoint;
        if (RectTransformUtility.ScreenPointToLocalPointInRectangle(progress.rectTransform,eventData.position,null,out localPoint))
        {
            // InverseLerp clamps to 0..1, so a press left of the bar gives 0 and a press right of
            // it gives 1.
            float pct = Mathf.InverseLerp(progress.rectTransform.rect.xMin, progress.rectTransform.rect.xMax, localPoint.x);
            SkiptoPercent(pct);
        }
    }
    public void SkiptoPercent(float pct)
    {
        float newframe = videoplayer.frameCount * pct;
        // With 300 frames and pct 1, newframe is 300; the clamp to frameCount - 1 seeks to the
        // last frame, 299.
        videoplayer.frame = (long)Mathf.Min(newframe, videoplayer.frameCount - 1);
    }
}
