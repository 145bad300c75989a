/*
 * Each frame, sizes this camera's viewport to the screen box between topLeft and bottomRight as
 * seen by sourceCamera, and scales orthographicSize by that box's height.
 */
using UnityEngine;

[ExecuteInEditMode, RequireComponent(typeof(Camera)), AddComponentMenu("NGUI/UI/Viewport Camera")]
public class UIViewport : MonoBehaviour
{
    private Camera mCam;
    public float fullSize = 1f;
    public Camera sourceCamera;
    public Transform topLeft;
    public Transform bottomRight;

    private void LateUpdate()
    {
        if ((this.topLeft != null) && (this.bottomRight != null))
        {
            Vector3 topLeftPoint = this.sourceCamera.WorldToScreenPoint(this.topLeft.position);
            Vector3 bottomRightPoint = this.sourceCamera.WorldToScreenPoint(this.bottomRight.position);
            // With a 1000x500 screen, topLeft at (200,400) and bottomRight at (600,100), the rect
            // is x 0.2, y 0.2, w 0.4, h 0.6, so size becomes fullSize * 0.6.
            Rect rect = new Rect(topLeftPoint.x / Screen.width, bottomRightPoint.y / Screen.height, (bottomRightPoint.x - topLeftPoint.x) / Screen.width, (topLeftPoint.y - bottomRightPoint.y) / Screen.height);
            float size = this.fullSize * rect.height;
            // The values are assigned only when they differ from the current ones.
            if (rect != this.mCam.rect)
            {
                this.mCam.rect = rect;
            }
            if (this.mCam.orthographicSize != size)
            {
                this.mCam.orthographicSize = size;
            }
        }
    }

    private void Start()
    {
        this.mCam = base.GetComponent<Camera>();
        if (this.sourceCamera == null)
        {
            // Falls back to the main camera when no source camera is set.
            this.sourceCamera = Camera.main;
        }
    }
}
