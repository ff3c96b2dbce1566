/*
 * Eases the camera toward target each physics step at a speed proportional to their distance,
 * adding a vertical offset when target drops below -20. While the camera is at or below minPosY,
 * it instead drifts upward.
 */
using UnityEngine;

public class CameraSmoothFollow : MonoBehaviour {

    public float interpVelocity;
    public float minDistance;
    public float followDistance;
    public GameObject target;
    public Vector3 offset;
    Vector3 targetPos;

    private float minPosY = -15;

    void Start()
    {
        targetPos = transform.position;
    }

    void FixedUpdate()
    {
        if (target)
        {
            if (transform.position.y > minPosY)
            {
                Vector3 posNoZ = transform.position;
                // Matching z keeps the camera's depth out of the distance, so only x and y pull
                // it.
                posNoZ.z = target.transform.position.z;

                Vector3 targetDirection = (target.transform.position - posNoZ);

                // Speed is five times the gap: a 2-unit gap gives 10 units per second.
                interpVelocity = targetDirection.magnitude * 5f;

                targetPos = transform.position + (targetDirection.normalized * interpVelocity * Time.deltaTime);

                if (target.transform.position.y < -20)
                {
                    offset.y = 2.2f;
                }
                else
                {
                    offset.y = 0f;
                }

                transform.position = Vector3.Lerp(transform.position, targetPos + offset, 0.35f);
            }
            else
            {
                Vector3 pos = transform.position;
                pos.y += 0.1f;
                transform.position = pos;
            }
        }
    }
}
