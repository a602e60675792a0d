/*
 * Rotates its object about the Z axis at speed full turns per second, scaled by frame time so the
 * rate does not depend on frame rate.
 */
using UnityEngine;

namespace Solmevio
{
    public class Spinner : MonoBehaviour
    {
        public float speed = 1.0f;
        private void Update()
        {
            transform.Rotate(0, 0, 360*speed * Time.deltaTime);
        }
    }
}
