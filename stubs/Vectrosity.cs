// A small replacement for the Vectrosity line library, written from Draw's calls. A line keeps its
// points, 2D or 3D as it was made (the other list is null), and its colour, and owns an object
// under "VectorCanvas" from its construction. There is no renderer, so Draw and Draw3D have
// nothing to put on screen.
using System.Collections.Generic;
using UnityEngine;

namespace Vectrosity
{
    public enum LineType { Continuous }

    public enum Joins { Weld }

    public class VectorLine
    {
        static GameObject canvas;

        public List<Vector2> points2;
        public List<Vector3> points3;
        public int endPointsUpdate;
        public bool smoothWidth;
        public bool continuousTexture;

        public VectorLine(string name, List<Vector2> points, Texture texture, float width, LineType lineType, Joins joins)
            : this(name) => points2 = points;

        public VectorLine(string name, List<Vector3> points, Texture texture, float width, LineType lineType, Joins joins)
            : this(name) => points3 = points;

        VectorLine(string name)
        {
            if (!canvas)
                canvas = new GameObject("VectorCanvas", typeof(RectTransform));
            rectTransform = (RectTransform)new GameObject(name, typeof(RectTransform)).transform;
            rectTransform.SetParent(canvas.transform);
        }

        public RectTransform rectTransform { get; }

        public Color color { get; private set; } = Color.white;

        public void SetColor(Color c) => color = c;

        public void Draw() { }

        public void Draw3D() { }
    }
}
