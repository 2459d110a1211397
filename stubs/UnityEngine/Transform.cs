// Stand-in for the engine's Transform: the object hierarchy with local and world position and
// rotation (world = parent's rotation applied to local; scale does not enter positions here).
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        internal Vector3 local_position;
        internal Quaternion local_rotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;
        internal Transform p;
        internal List<Transform> children = new List<Transform>();

        public Transform parent
        {
            get { return p; }
            set
            {
                Vector3 world = position;
                Quaternion world_rotation = rotation;
                if (p != null) p.children.Remove(this);
                p = value;
                if (p != null) p.children.Add(this);
                position = world;
                rotation = world_rotation;
            }
        }

        public Transform root { get { return p == null ? this : p.root; } }
        public Transform GetChild(int index) { return children[index]; }

        public Vector3 localPosition { get { return local_position; } set { local_position = value; } }

        public Quaternion localRotation { get { return local_rotation; } set { local_rotation = value.Normalized(); } }

        public Vector3 position
        {
            get { return p == null ? local_position : p.position + p.rotation * local_position; }
            set { local_position = p == null ? value : Quaternion.Inverse(p.rotation) * (value - p.position); }
        }

        public Quaternion rotation
        {
            get { return p == null ? local_rotation : p.rotation * local_rotation; }
            set { localRotation = p == null ? value : Quaternion.Inverse(p.rotation) * value; }
        }

        public Vector3 eulerAngles
        {
            get { return rotation.eulerAngles; }
            set { rotation = Quaternion.Euler(value); }
        }

        public void Translate(float x, float y, float z) { position += rotation * new Vector3(x, y, z); }

        public void Rotate(Vector3 eulers) { localRotation = local_rotation * Quaternion.Euler(eulers); }

        public void LookAt(Transform target) { rotation = Quaternion.LookRotation(target.position - position); }
    }

    public class RectTransform : Transform { }
}
