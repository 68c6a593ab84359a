/*
 * Draws an outline behind a UI graphic by stamping eight offset copies of its mesh in the effect
 * color. Each property setter marks the graphic's vertices dirty so the mesh is rebuilt.
 * ModifyMesh pulls the triangle stream, ModifyVertices appends the copies through ApplyShadow, and
 * the grown stream replaces the old one.
 */
using System.Collections.Generic;

namespace UnityEngine.UI
{
    /// <summary>
    /// This effect is an alternative to the existing Shadow effect that allows you to adjust it on both the X and Y axis.
    /// </summary>
    [AddComponentMenu("UI/Effects/Nicer Outline")]
    public class NicerOutline : BaseMeshEffect
    {
        [SerializeField]
        private Color m_EffectColor = new Color(0f, 0f, 0f, 0.5f);

        [SerializeField]
        private Vector2 m_EffectDistance = new Vector2(1f, -1f);

        [SerializeField]
        private bool m_UseGraphicAlpha = true;

        /// <summary>
        /// Color for the effect
        /// </summary>
        public Color effectColor
        {
            get { return m_EffectColor; }
            set
            {
                m_EffectColor = value;
                if (graphic != null)
                    graphic.SetVerticesDirty();
            }
        }

        /// <summary>
        /// How far is the label to be offset from the original
        /// </summary>
        public Vector2 effectDistance
        {
            get { return m_EffectDistance; }
            set
            {
                // Each axis is clamped to [-600, 600], so (700, -5) becomes (600, -5). An
                // unchanged value returns early without dirtying the graphic.
                if (value.x > 600)
                    value.x = 600;
                if (value.x < -600)
                    value.x = -600;
                if (value.y > 600)
                    value.y = 600;
                if (value.y < -600)
                    value.y = -600;

                if (m_EffectDistance == value)
                    return;
                m_EffectDistance = value;

                if (graphic != null)
                    graphic.SetVerticesDirty();
            }
        }

        /// <summary>
        /// Should the shadow inherit the alpha from the graphic?
        /// </summary>
        public bool useGraphicAlpha
        {
            get { return m_UseGraphicAlpha; }
            set
            {
                m_UseGraphicAlpha = value;
                if (graphic != null)
                    graphic.SetVerticesDirty();
            }
        }

        protected void ApplyShadow(List<UIVertex> verts, Color32 color, int start, int end, float x, float y)
        {
            // Reserves room for one more copy of the whole list when capacity falls short.
            int verticesToAdd = verts.Count * 2;
            if (verts.Capacity < verticesToAdd)
                verts.Capacity = verticesToAdd;

            // Each vertex in [start, end) is appended unchanged at the end, then overwritten in
            // place by its offset, shadow-colored copy. The shadows keep the earlier draw slots
            // and the originals move after them.
            for (int i = start; i < end; ++i)
            {
                UIVertex vt = verts[i];
                verts.Add(vt);

                Vector3 v = vt.position;
                v.x += x;
                v.y += y;
                vt.position = v;
                var newColor = color;
                if (m_UseGraphicAlpha)
                    newColor.a = (byte)((newColor.a * verts[i].color.a) / 255);
                vt.color = newColor;
                verts[i] = vt;
            }
        }

        public override void ModifyMesh(VertexHelper vertexHelper)
        {
            if (!IsActive())
            {
                return;
            }

            List<UIVertex> verts = new List<UIVertex>();
            vertexHelper.GetUIVertexStream(verts);

            ModifyVertices(verts);

            vertexHelper.Clear();
            vertexHelper.AddUIVertexTriangleStream(verts);
        }

        /// <summary>
        /// Append the vertices needed to render the shadows.
        /// </summary>
        public void ModifyVertices(List<UIVertex> verts)
        {
            if (!IsActive())
            {
                return;
            }

            var text = GetComponent<Text>();
            var best = 1f;
            // For Best Fit text, offsets shrink with the font size actually used. For example,
            // size 20 with a maximum of 41 gives 20 / 40 = 0.5, so a distance of (1, -1) draws at
            // (0.5, -0.5).
            if (text && text.resizeTextForBestFit)
                best = (float)text.cachedTextGenerator.fontSizeUsedForBestFit / (text.resizeTextMaxSize - 1);
            var x = effectDistance.x * best;
            var y = effectDistance.y * best;

            var start = 0;
            var end = verts.Count;
            ApplyShadow(verts, effectColor, start, verts.Count, x, y);

            // Each pass works on the originals appended by the previous pass. With N source
            // vertices, the second pass covers N..2N-1 and appends the originals from 2N. After
            // eight passes the list holds 9N vertices: eight shadow sets, then the originals drawn
            // last, on top.
            start = end;
            end = verts.Count;
            ApplyShadow(verts, effectColor, start, verts.Count, x, -y);

            start = end;
            end = verts.Count;
            ApplyShadow(verts, effectColor, start, verts.Count, -x, y);

            start = end;
            end = verts.Count;
            ApplyShadow(verts, effectColor, start, verts.Count, -x, -y);

            start = end;
            end = verts.Count;
            // These last four passes add straight horizontal and vertical offsets to the four
            // diagonal ones.
            ApplyShadow(verts, effectColor, start, verts.Count, x, 0);

            start = end;
            end = verts.Count;
            ApplyShadow(verts, effectColor, start, verts.Count, -x, 0);

            start = end;
            end = verts.Count;
            ApplyShadow(verts, effectColor, start, verts.Count, 0, y);

            start = end;
            end = verts.Count;
            ApplyShadow(verts, effectColor, start, verts.Count, 0, -y);
        }
    }
}
