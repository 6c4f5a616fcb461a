/*
 * Declares an empty component with no fields or behavior.
 */
namespace DigitalRuby.ThunderAndLightning
{
    using UnityEngine;

    public class DemoMeshScript : MonoBehaviour
    {

    }
}
