/*
 * Sets the assigned crate's rigidbody spinning once at startup with a fixed angular velocity.
 */
namespace DigitalRuby.ThunderAndLightning
{
    using UnityEngine;

    public class DemoPathScript : MonoBehaviour
    {
        public GameObject Crate;

        private void Start()
        {
            Crate.GetComponent<Rigidbody>().angularVelocity = new Vector3(0.2f, 0.3f, 0.4f);
        }
    }
}
