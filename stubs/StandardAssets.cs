// Stand-ins for Unity's Standard Assets (AutoMoveAndRotate, the Grayscale image effect) and Amplify Color's
// AmplifyColorEffect: they keep their settings; AutoMoveAndRotate turns its transform. Nothing is drawn.
using UnityEngine;

namespace UnityStandardAssets.Utility
{
    public class AutoMoveAndRotate : MonoBehaviour
    {
        public class Vector3andSpace
        {
            public Vector3 value;
        }

        public Vector3andSpace rotateDegreesPerSecond = new Vector3andSpace();

        void Update()
        {
            transform.Rotate(rotateDegreesPerSecond.value * Time.deltaTime);
        }
    }
}

namespace UnityStandardAssets.ImageEffects
{
    public class Grayscale : MonoBehaviour
    {
        public float rampOffset;
    }
}

public class AmplifyColorEffect : MonoBehaviour
{
    public Texture LutTexture;
}
