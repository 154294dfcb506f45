// Stand-in for the Unity engine: an object's place in the hierarchy, with local and world
// position and rotation.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        Transform _Parent;
        internal readonly List<Transform> _Children = new List<Transform>();

        public Vector3 localPosition { get; set; }

        public Quaternion localRotation { get; set; } = Quaternion.identity;

        /// <summary>
        /// Setting the parent keeps the world position and rotation.
        /// </summary>
        public Transform parent
        {
            get => _Parent;
            set
            {
                Vector3 worldPosition = position;
                Quaternion worldRotation = rotation;
                _Parent?._Children.Remove(this);
                _Parent = value;
                _Parent?._Children.Add(this);
                position = worldPosition;
                rotation = worldRotation;
            }
        }

        public Vector3 position
        {
            // Ignores scale, which this stub lacks; Unity's world position also applies the
            // parents' scale.
            get => _Parent == null ? localPosition : _Parent.position + _Parent.rotation * localPosition;
            set => localPosition = _Parent == null ? value : Quaternion.Inverse(_Parent.rotation) * (value - _Parent.position);
        }

        public Quaternion rotation
        {
            get => _Parent == null ? localRotation : _Parent.rotation * localRotation;
            set => localRotation = _Parent == null ? value : Quaternion.Inverse(_Parent.rotation) * value;
        }

        public int childCount => _Children.Count;

        public Transform GetChild(int index) => _Children[index];
    }
}
