// Stand-in for the Cinemachine package: the virtual camera's lens and body settings as plain
// state (no camera is driven), and an impulse source that counts the impulses it emits.
using System.Collections.Generic;
using UnityEngine;

namespace Cinemachine
{
    public struct LensSettings
    {
        public float FieldOfView;
    }

    public class CinemachineComponentBase
    {
    }

    public class CinemachineFramingTransposer : CinemachineComponentBase
    {
        public float m_CameraDistance = 10f;
    }

    public class CinemachineVirtualCamera : MonoBehaviour
    {
        public LensSettings m_Lens = new LensSettings { FieldOfView = 60f };
        readonly List<CinemachineComponentBase> pipeline = new List<CinemachineComponentBase>();

        public T AddCinemachineComponent<T>() where T : CinemachineComponentBase, new()
        {
            pipeline.RemoveAll(c => c is T);
            var component = new T();
            pipeline.Add(component);
            return component;
        }

        public T GetCinemachineComponent<T>() where T : CinemachineComponentBase => (T)pipeline.Find(c => c is T);
    }

    public class CinemachineImpulseSource : MonoBehaviour
    {
        /// <summary>How many impulses this source has emitted.</summary>
        public int impulseCount;

        public void GenerateImpulse() => impulseCount++;
    }
}
