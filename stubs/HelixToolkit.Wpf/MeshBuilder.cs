// Stand-in for HelixToolkit.Wpf.MeshBuilder (HelixToolkit.Wpf is not served): collects positions,
// normals, texture coordinates and triangle indices for tubes along a path and rectangular meshes
// over a point grid, and hands them out as a MeshGeometry3D.
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Media3D;

namespace HelixToolkit.Wpf
{
    public class MeshBuilder
    {
        private readonly Point3DCollection positions = new Point3DCollection();
        private readonly Vector3DCollection normals = new Vector3DCollection();
        private readonly PointCollection textureCoordinates = new PointCollection();
        private readonly Int32Collection triangleIndices = new Int32Collection();

        /// <summary>
        /// Adds a tube of the given diameter along the path: a ring of thetaDiv points around each
        /// path point, at right angles to the path there, joined ring to ring by quads.
        /// </summary>
        public void AddTube(IList<Point3D> path, double diameter, int thetaDiv, bool isTubeClosed, bool frontCap, bool backCap)
        {
            int n = path.Count;
            if (n < 2 || thetaDiv < 3)
                return;

            double radius = diameter / 2;
            int index0 = positions.Count;
            Vector3D u = new Vector3D();
            for (int i = 0; i < n; i++)
            {
                Point3D prev = i > 0 ? path[i - 1] : (isTubeClosed ? path[n - 1] : path[i]);
                Point3D next = i < n - 1 ? path[i + 1] : (isTubeClosed ? path[0] : path[i]);
                Vector3D tangent = next - prev;
                tangent.Normalize();

                // The ring's frame is carried along the path, so the rings do not twist.
                u = u - tangent * Vector3D.DotProduct(u, tangent);
                if (u.Length < 1e-9)
                    u = AnyPerpendicular(tangent);
                u.Normalize();
                Vector3D v = Vector3D.CrossProduct(tangent, u);

                for (int j = 0; j < thetaDiv; j++)
                {
                    double theta = 2 * Math.PI * j / thetaDiv;
                    Vector3D normal = u * Math.Cos(theta) + v * Math.Sin(theta);
                    positions.Add(path[i] + normal * radius);
                    normals.Add(normal);
                    textureCoordinates.Add(new Point((double)i / (n - 1), (double)j / thetaDiv));
                }
            }

            int segments = isTubeClosed ? n : n - 1;
            for (int i = 0; i < segments; i++)
            {
                int ring0 = index0 + i * thetaDiv;
                int ring1 = index0 + ((i + 1) % n) * thetaDiv;
                for (int j = 0; j < thetaDiv; j++)
                {
                    int j1 = (j + 1) % thetaDiv;
                    AddQuadIndices(ring0 + j, ring0 + j1, ring1 + j1, ring1 + j);
                }
            }

            if (frontCap && !isTubeClosed)
                AddCap(path[0], path[0] - path[1], index0, thetaDiv);
            if (backCap && !isTubeClosed)
                AddCap(path[n - 1], path[n - 1] - path[n - 2], index0 + (n - 1) * thetaDiv, thetaDiv);
        }

        /// <summary>
        /// Adds a surface over a grid of points: one vertex per grid point, two triangles per
        /// grid cell, normals averaged from the cells around each point.
        /// </summary>
        public void AddRectangularMesh(Point3D[,] points, Point[,] texCoords)
        {
            int rows = points.GetUpperBound(0) + 1;
            int columns = points.GetUpperBound(1) + 1;
            int index0 = positions.Count;
            var vertexNormals = new Vector3D[rows * columns];

            for (int i = 0; i < rows; i++)
            {
                for (int j = 0; j < columns; j++)
                {
                    positions.Add(points[i, j]);
                    textureCoordinates.Add(texCoords != null
                        ? texCoords[i, j]
                        : new Point((double)j / Math.Max(1, columns - 1), (double)i / Math.Max(1, rows - 1)));
                }
            }

            for (int i = 0; i + 1 < rows; i++)
            {
                for (int j = 0; j + 1 < columns; j++)
                {
                    int i00 = i * columns + j, i01 = i00 + 1, i10 = i00 + columns, i11 = i10 + 1;
                    AddQuadIndices(index0 + i00, index0 + i10, index0 + i11, index0 + i01);

                    // The cell's area-weighted normal goes to its four corners.
                    Vector3D cellNormal = Vector3D.CrossProduct(points[i + 1, j + 1] - points[i, j], points[i, j + 1] - points[i + 1, j]);
                    vertexNormals[i00] += cellNormal;
                    vertexNormals[i01] += cellNormal;
                    vertexNormals[i10] += cellNormal;
                    vertexNormals[i11] += cellNormal;
                }
            }

            foreach (var normal in vertexNormals)
            {
                var unit = normal;
                if (unit.Length > 0)
                    unit.Normalize();
                normals.Add(unit);
            }
        }

        public MeshGeometry3D ToMesh()
        {
            return new MeshGeometry3D
            {
                Positions = positions.Clone(),
                Normals = normals.Clone(),
                TextureCoordinates = textureCoordinates.Clone(),
                TriangleIndices = triangleIndices.Clone()
            };
        }

        private void AddQuadIndices(int i0, int i1, int i2, int i3)
        {
            triangleIndices.Add(i0);
            triangleIndices.Add(i1);
            triangleIndices.Add(i2);
            triangleIndices.Add(i2);
            triangleIndices.Add(i3);
            triangleIndices.Add(i0);
        }

        /// <summary>
        /// Closes a tube end with a fan from its centre to the ring that starts at ringIndex.
        /// </summary>
        private void AddCap(Point3D center, Vector3D outward, int ringIndex, int thetaDiv)
        {
            outward.Normalize();
            int centerIndex = positions.Count;
            positions.Add(center);
            normals.Add(outward);
            textureCoordinates.Add(new Point(0.5, 0.5));
            for (int j = 0; j < thetaDiv; j++)
            {
                int k = ringIndex + j, k1 = ringIndex + (j + 1) % thetaDiv;
                // Fans are wound so the face points along outward.
                bool flip = Vector3D.DotProduct(Vector3D.CrossProduct(positions[k] - center, positions[k1] - center), outward) < 0;
                triangleIndices.Add(centerIndex);
                triangleIndices.Add(flip ? k1 : k);
                triangleIndices.Add(flip ? k : k1);
            }
        }

        private static Vector3D AnyPerpendicular(Vector3D direction)
        {
            Vector3D axis = Math.Abs(direction.X) < 0.9 ? new Vector3D(1, 0, 0) : new Vector3D(0, 1, 0);
            return Vector3D.CrossProduct(direction, axis);
        }
    }
}
