using UnityEngine;

public class CameraCtrl : MonoBehaviour
{
    Vector3 originalPos;
    float shakes;
    bool cameraShaking;

    float shakeAmount = 0.1f;
    float decreaseFactor = 13f;

    // Use this for initialization
    void Start()
    {
        originalPos = this.gameObject.transform.position;
        cameraShaking = false;
    }

    public void ShakeCamera(float shaking)
    {
        // Amount of shake left; it drains by deltaTime*13 per step, so 1.0 lasts about 0.077s.
        shakes = shaking;

        // Re-captured on each shake but one that comes while another runs, so the camera returns to
        // where it was before the shaking began.
        if (!cameraShaking)
        {
            originalPos = this.gameObject.transform.position;
        }

        cameraShaking = true;
    }

    void FixedUpdate()
    {
        if (cameraShaking)
        {
            if (shakes > 0)
            {
                this.gameObject.transform.localPosition = (originalPos + Random.insideUnitSphere * shakeAmount);
                // After the random offset the camera is pushed back 5 on z so it stays in front of
                // the scene.
                this.gameObject.transform.position += new Vector3(0, 0, -5);
                shakes -= Time.deltaTime * decreaseFactor;
            }
            else
            {
                shakes = 0f;
                this.gameObject.transform.localPosition = originalPos;
                cameraShaking = false;
            }
        }
    }

    public void CameraOn()
    {
        ShakeCamera(1.0f);
    }
}
