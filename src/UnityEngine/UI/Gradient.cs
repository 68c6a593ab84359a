/*
 * Recolors a UI graphic's mesh. ModifyMesh pulls the triangle vertex stream, and ModifyVertices
 * scales each vertex color by a blend of bottomColor and topColor chosen by that vertex's height.
 * The stream is then written back.
 */
using System.Collections.Generic;

namespace UnityEngine.UI
{
    // Gradient effect that tints the graphic from the bottom edge color to the top edge color.
    [AddComponentMenu("UI/Effects/Gradient")]
    public class Gradient : BaseMeshEffect
    {
        [SerializeField]
        private Color topColor = Color.white;

        [SerializeField]
        private Color bottomColor = Color.black;

        public override void ModifyMesh(VertexHelper vertexHelper)
        {
            if (!IsActive())
            {
                return;
            }

            List<UIVertex> vertexList = new List<UIVertex>();
            vertexHelper.GetUIVertexStream(vertexList);

            ModifyVertices(vertexList);

            // Clearing first is needed; without it the recolored triangles would be added after
            // the originals instead of replacing them.
            vertexHelper.Clear();
            vertexHelper.AddUIVertexTriangleStream(vertexList);
        }

        public void ModifyVertices(List<UIVertex> vertexList)
        {
            if (!IsActive())
            {
                return;
            }

            int count = vertexList.Count;
            if (count == 0)
            {
                return;
            }

            float bottomY = vertexList[0].position.y;
            float topY = vertexList[0].position.y;

            // Both bounds start at the first vertex, so one pass with else-if finds the lowest and
            // highest y.
            for (int i = 1; i < count; i++)
            {
                float y = vertexList[i].position.y;
                if (y > topY)
                {
                    topY = y;
                }
                else if (y < bottomY)
                {
                    bottomY = y;
                }
            }

            float height = topY - bottomY;

            for (int i = 0; i < count; i++)
            {
                UIVertex vertex = vertexList[i];
                // The blend factor runs from 0 at the lowest vertex to 1 at the highest. For
                // example, bottomY -50, topY 50 and y 0 give 0.5, the midpoint color, which
                // multiplies the existing vertex color.
                vertex.color = vertex.color * Color.Lerp(bottomColor, topColor, (vertex.position.y - bottomY) / height);
                vertexList[i] = vertex;
            }
        }
    }
}
