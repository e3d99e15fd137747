// Stand-in for the Unity engine (UnityEngine): Transform, the scene-graph node with local/world pose maths.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component, IEnumerable
    {
        Vector3 _lp = Vector3.zero, _ls = Vector3.one;
        Quaternion _lr = Quaternion.identity;
        Transform _parent;
        internal readonly List<Transform> children = new List<Transform>();

        internal Transform() { }

        public Vector3 localPosition { get => _lp; set => _lp = value; }
        public Quaternion localRotation { get => _lr; set => _lr = value.Normalized(); }
        public Vector3 localScale { get => _ls; set => _ls = value; }
        public Vector3 localEulerAngles { get => _lr.eulerAngles; set => _lr = Quaternion.Euler(value); }

        internal Matrix4x4 localToWorldMatrix
        {
            get
            {
                var m = Matrix4x4.TRS(_lp, _lr, _ls);
                return _parent == null ? m : _parent.localToWorldMatrix * m;
            }
        }
        internal Matrix4x4 worldToLocalMatrix => localToWorldMatrix.inverse;

        public Vector3 position
        {
            get => _parent == null ? _lp : _parent.localToWorldMatrix.MultiplyPoint3x4(_lp);
            set => _lp = _parent == null ? value : _parent.worldToLocalMatrix.MultiplyPoint3x4(value);
        }
        public Quaternion rotation
        {
            get => _parent == null ? _lr : (_parent.rotation * _lr).Normalized();
            set => _lr = (_parent == null ? value : Quaternion.Inverse(_parent.rotation) * value).Normalized();
        }
        public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }
        public Vector3 lossyScale => _parent == null ? _ls : Vector3.Scale(_parent.lossyScale, _ls);

        public Transform parent { get => _parent; set => SetParent(value, true); }
        public Transform root { get { var t = this; while (t._parent != null) t = t._parent; return t; } }
        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];
        public IEnumerator GetEnumerator() => new List<Transform>(children).GetEnumerator();
        /// <summary>
        /// On an object without a parent this does nothing, whereas Unity moves a root object to
        /// the end of its scene's root order.
        /// </summary>
        public void SetAsLastSibling() { if (_parent != null) { _parent.children.Remove(this); _parent.children.Add(this); } }

        public void SetParent(Transform p, bool worldPositionStays = true)
        {
            if (p == _parent) return;
            for (var t = p; t != null; t = t._parent) if (t == this) return;
            Vector3 wp = position, ws = lossyScale; Quaternion wr = rotation;
            _parent?.children.Remove(this);
            _parent = p;
            p?.children.Add(this);
            if (worldPositionStays)
            {
                rotation = wr;
                position = wp;
                if (p == null) _ls = ws;
                else { var s = p.lossyScale; _ls = new Vector3(Div(ws.x, s.x), Div(ws.y, s.y), Div(ws.z, s.z)); }
            }
            Engine.OnReparented(go);
        }
        static float Div(float a, float b) => b == 0 ? 0 : a / b;

        public Transform Find(string n)
        {
            Transform cur = this;
            foreach (var part in n.Split('/'))
            {
                Transform found = null;
                foreach (var c in cur.children) if (!c.destroyed && c.name == part) { found = c; break; }
                // When a child is missing, an object flagged onDemand grows a blank child for that
                // segment if the path contains a slash; Unity's Find never creates objects and
                // returns null instead.
                if (found == null && cur.gameObject.onDemand && n.Contains("/"))
                {
                    // A prefab made on demand has the children the code looks up in it by path, blank.
                    var g = new GameObject(part, cur.gameObject.template, !cur.gameObject.template) { onDemand = true };
                    g.transform.SetParentRaw(cur);
                    found = g.transform;
                }
                if (found == null) return null;
                cur = found;
            }
            return cur;
        }
        public Transform FindChild(string n) => Find(n);

        public Vector3 TransformPoint(Vector3 p) => localToWorldMatrix.MultiplyPoint3x4(p);
        public Vector3 InverseTransformPoint(Vector3 p) => worldToLocalMatrix.MultiplyPoint3x4(p);
        public Vector3 TransformDirection(Vector3 d) => rotation * d;

        public void Translate(float x, float y, float z) => position += TransformDirection(new Vector3(x, y, z));
        public void Rotate(float x, float y, float z) => localRotation = _lr * Quaternion.Euler(x, y, z);
        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            var q = Quaternion.AngleAxis(angle, axis);
            position = point + q * (position - point);
            rotation = q * rotation;
        }
        public void LookAt(Transform target)
        {
            var d = target.position - position;
            if (d != Vector3.zero) rotation = Quaternion.LookRotation(d, Vector3.up);
        }

        internal void SetParentRaw(Transform p)
        {
            _parent?.children.Remove(this);
            _parent = p;
            p?.children.Add(this);
        }

        internal void CopyLocal(Transform src) { _lp = src._lp; _lr = src._lr; _ls = src._ls; }
    }
}
