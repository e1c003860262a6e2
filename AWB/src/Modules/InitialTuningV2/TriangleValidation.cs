/*
 * Detects triangles of the gain-adjust mesh whose winding flips when their vertices move from
 * configured source space into the space measured in the images. Construction runs the whole
 * pipeline: it reads each vertex's source point and seed patches, flattens all patch points and
 * measured averages, reads each triangle's indices, maps every vertex and records flipped
 * triangles. That first result is kept. Later checks reread vertex positions from vertexData,
 * where user edits land, and compare them with the unchanged source vertices. A single shared
 * instance is rebuilt whenever GetInstance receives a configuration.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Documents;
using RalnoZa;
using RALNOZA.WPF.Controls;

namespace ChromatixExtension.Modules.InitialTuningV2
{
    class TriangleValidation
    {
        /// <summary>
        /// Shared between ComputationBase's tuning pass and its later overlap checks; GetInstance
        /// decides when it is replaced.
        /// </summary>
        private static TriangleValidation m_Instance = null;

        private int m_numOfTriangles;
        private int m_numOfVertices;

        /// <summary>
        /// Source vertex coordinates, indexed in the order in which matching PointData items were
        /// found; they stay fixed after construction.
        /// </summary>
        private float[] m_srcVertexRG;
        private float[] m_srcVertexBG;
        /// <summary>
        /// Mapped vertex positions: computed by convertVertex at construction and overwritten from
        /// vertexData by ReValidateTriangles.
        /// </summary>
        private float[] m_targetVertexRG;
        private float[] m_targetVertexBG;

        /// <summary>
        /// Source patch points and measured averages, flattened to the index illuminant * 96 +
        /// patch. Example: illuminant 2, patch 5 is slot 197.
        /// </summary>
        private float[] m_srcPtsRG;
        private float[] m_srcPtsBG;
        private float[] m_targetPtsRG;
        private float[] m_targetPtsBG;
        /// <summary>
        /// For each vertex, three (illuminant, patch) pairs stored as illuminant, patch,
        /// illuminant, patch, illuminant, patch.
        /// </summary>
        private List<int[]> m_affineSeed;
        private List<int> m_invalidTriangles;
        /// <summary>
        /// Holds the constructor's result. It is kept apart because ValidateTriangles assigns a new
        /// list to m_invalidTriangles on each run, so this reference keeps the first result.
        /// </summary>
        private List<int> m_initialInvalidTriangles;

        /// <summary>
        /// For each triangle, its three sideIdx values and its three vertexIdx values respectively.
        /// </summary>
        private List<int>[] m_adj;
        private List<int>[] m_vertexIndex;

        private readonly int m_numOfLightSources = 7;
        private readonly int m_numOfPatches = 96;
        /// <summary>
        /// Equals 7 * 96 = 672, the length of each flattened patch array.
        /// </summary>
        private readonly int m_measurePatchSize;

        /// <summary>
        /// When either the parameter or the configuration is null, no field is set and no
        /// validation runs. The steps below depend on their order: seeds and source vertices,
        /// flattened points and triangle indices must all be in place before the conversion that
        /// uses them.
        /// </summary>
        private TriangleValidation(IAWBInitialTuningV2Config configData, Parameter parameter, ImageData[] imageData)
        {
            if (parameter != null && configData != null)
            {
                ConfigData = configData;
                TriglGainAdjustParameter = parameter;
                ImageData = imageData;

                Parameter trigl = TriglGainAdjustParameter.Find("triglData");
                Parameter vtx = TriglGainAdjustParameter.Find("vertexData");
                // Triangle and vertex counts come from the current lengths of triglData and
                // vertexData, so every array sized here follows the mesh as it stands when the
                // instance is built.
                m_numOfTriangles = trigl.Count;
                m_numOfVertices = vtx.Count;
                m_measurePatchSize = m_numOfLightSources * m_numOfPatches;
                m_srcVertexRG = new float[m_numOfVertices];
                m_srcVertexBG = new float[m_numOfVertices];
                m_targetVertexRG = new float[m_numOfVertices];
                m_targetVertexBG = new float[m_numOfVertices];

                m_srcPtsRG = new float[m_measurePatchSize];
                m_srcPtsBG = new float[m_measurePatchSize];
                m_targetPtsRG = new float[m_measurePatchSize];
                m_targetPtsBG = new float[m_measurePatchSize];
                m_invalidTriangles = new List<int>();

                m_adj = new List<int>[m_numOfTriangles];
                m_vertexIndex = new List<int>[m_numOfTriangles];
                for (int i = 0; i < m_numOfTriangles; i++)
                {
                    m_adj[i] = new List<int>();
                    m_vertexIndex[i] = new List<int>();
                }

                m_affineSeed = new List<int[]>();
                for (int i = 0; i < m_numOfVertices; i++)
                {
                    m_affineSeed.Add(new int[6]);
                }

                GetAffineSeedAndSourceVertexData();
                GetSourceAndDestinationDataPoints();
                GetAffineSeedData();
                ConvertTriangleAutotuneV2(); // find all overlapping triangles before user intervention
                m_initialInvalidTriangles = m_invalidTriangles;
            }
        }

        private IAWBInitialTuningV2Config ConfigData { get; set; }

        private ImageData[] ImageData { get; set; }

        private Parameter TriglGainAdjustParameter { get; set; }

        /// <summary>
        /// A call with a configuration builds a new instance from its arguments; a call without one
        /// returns the last instance built.
        /// </summary>
        public static TriangleValidation GetInstance(IAWBInitialTuningV2Config configData = null, Parameter parameter = null, ImageData[] imageData = null)
        {
            // When nothing has been built yet, a call without a configuration still constructs an
            // instance, and it holds no data.
            if (m_Instance == null || configData != null)
            {
                m_Instance = new TriangleValidation(configData, parameter, imageData);
            }
            return m_Instance;
        }

        // function to add edges between triangles and their sides
        private void AddEdge(int v, int w)
        {
            m_adj[v].Add(w);
        }

        // function to add edges between triangles and their vertex indexes
        private void AddVertexIdx(int v, int w)
        {
            m_vertexIndex[v].Add(w);
        }

        /// <summary>
        /// Runs the vertex mapping before the winding check, because validation reads the
        /// m_targetVertexRG/BG values that the mapping fills.
        /// </summary>
        private int ConvertTriangleAutotuneV2()
        {
            convertVertex();
            return ValidateTriangles();
        }

        // find source vertexes in sensor gain space
        private int convertVertex()
        {
            // For each vertex, a seed that names the same patch three times takes that patch's
            // measured point directly. Otherwise the vertex is mapped by AWBUtils from the
            // triangle of three source patch points onto the triangle of their measured
            // counterparts. Always returns 0.
            float sourceRG = 0.0f;
            float sourceBG = 0.0f;
            double destRGNew = 0.0f;
            double destBGNew = 0.0f;

            for (int i = 0; i < m_numOfVertices; i++)
            {
                sourceRG = m_srcVertexRG[i];
                sourceBG = m_srcVertexBG[i];
                if (m_affineSeed[i][0] == m_affineSeed[i][2] && m_affineSeed[i][2] == m_affineSeed[i][4] && m_affineSeed[i][1] == m_affineSeed[i][3] && m_affineSeed[i][3] == m_affineSeed[i][5])
                {
                    m_targetVertexRG[i] = m_targetPtsRG[m_affineSeed[i][0] * m_numOfPatches + m_affineSeed[i][1]];
                    m_targetVertexBG[i] = m_targetPtsBG[m_affineSeed[i][0] * m_numOfPatches + m_affineSeed[i][1]];
                    continue;
                }
                else
                {
                    AWBUtils utils = new AWBUtils();

                    utils.GetTranformPtbyAffineTransform(m_srcPtsRG[m_affineSeed[i][0] * m_numOfPatches + m_affineSeed[i][1]], m_srcPtsBG[m_affineSeed[i][0] * m_numOfPatches + m_affineSeed[i][1]],
                                                       m_srcPtsRG[m_affineSeed[i][2] * m_numOfPatches + m_affineSeed[i][3]], m_srcPtsBG[m_affineSeed[i][2] * m_numOfPatches + m_affineSeed[i][3]],
                                                       m_srcPtsRG[m_affineSeed[i][4] * m_numOfPatches + m_affineSeed[i][5]], m_srcPtsBG[m_affineSeed[i][4] * m_numOfPatches + m_affineSeed[i][5]],
                                                       m_targetPtsRG[m_affineSeed[i][0] * m_numOfPatches + m_affineSeed[i][1]], m_targetPtsBG[m_affineSeed[i][0] * m_numOfPatches + m_affineSeed[i][1]],
                                                       m_targetPtsRG[m_affineSeed[i][2] * m_numOfPatches + m_affineSeed[i][3]], m_targetPtsBG[m_affineSeed[i][2] * m_numOfPatches + m_affineSeed[i][3]],
                                                       m_targetPtsRG[m_affineSeed[i][4] * m_numOfPatches + m_affineSeed[i][5]], m_targetPtsBG[m_affineSeed[i][4] * m_numOfPatches + m_affineSeed[i][5]],
                                                       sourceRG, sourceBG,
                                                       ref destRGNew, ref destBGNew);

                    m_targetVertexRG[i] = (float)destRGNew;
                    m_targetVertexBG[i] = (float)destBGNew;
                }
            }

            return 0;
        }

        /// <summary>
        /// Flags a triangle when the z of the cross product of edges v1→v2 and v2→v3 has opposite
        /// signs in source and target, meaning its winding flipped. Example: source
        /// (0,0),(1,0),(0,1) gives z = 1*1 - 0*(-1) = 1, and target (0,0),(0,1),(1,0) gives z =
        /// 0*(-1) - 1*1 = -1, so the triangle is listed. A zero z on either side is not flagged.
        /// Always returns 0.
        /// </summary>
        private int ValidateTriangles()
        {
            m_invalidTriangles = new List<int>();
            int res = 0;
            for (int i = 0; i < m_numOfTriangles; i++)
            {
                int v1 = m_vertexIndex[i][0];
                int v2 = m_vertexIndex[i][1];
                int v3 = m_vertexIndex[i][2];

                // compute source cross product
                vector2d sourceV1V2;
                sourceV1V2.x = m_srcVertexRG[v2] - m_srcVertexRG[v1];
                sourceV1V2.y = m_srcVertexBG[v2] - m_srcVertexBG[v1];
                vector2d sourceV2V3;
                sourceV2V3.x = m_srcVertexRG[v3] - m_srcVertexRG[v2];
                sourceV2V3.y = m_srcVertexBG[v3] - m_srcVertexBG[v2];
                vector2d sourceV3V1;
                sourceV3V1.x = m_srcVertexRG[v1] - m_srcVertexRG[v3];
                sourceV3V1.y = m_srcVertexBG[v1] - m_srcVertexBG[v3];

                // compute target cross product
                vector2d targetV1V2;
                targetV1V2.x = m_targetVertexRG[v2] - m_targetVertexRG[v1];
                targetV1V2.y = m_targetVertexBG[v2] - m_targetVertexBG[v1];
                vector2d targetV2V3;
                targetV2V3.x = m_targetVertexRG[v3] - m_targetVertexRG[v2];
                targetV2V3.y = m_targetVertexBG[v3] - m_targetVertexBG[v2];
                vector2d targetV3V1;
                targetV3V1.x = m_targetVertexRG[v1] - m_targetVertexRG[v3];
                targetV3V1.y = m_targetVertexBG[v1] - m_targetVertexBG[v3];

                // compute sourceZ and m_targetZ
                float sourceZ = sourceV1V2.x * sourceV2V3.y - sourceV1V2.y * sourceV2V3.x;
                float targetZ = targetV1V2.x * targetV2V3.y - targetV1V2.y * targetV2V3.x;
                if (sourceZ * targetZ < 0.0f)
                {
                    m_invalidTriangles.Add(i);
                }
            }

            return res;
        }

        /// <summary>
        /// Replaces every mapped vertex with the rg/bg value currently stored in vertexData, then
        /// rechecks against the original source vertices; this is how edits made in the validator
        /// window are picked up.
        /// </summary>
        private int ReValidateTriangles()
        {
            for (int i = 0; i < m_numOfVertices; i++)
            {
                m_targetVertexRG[i] = TriglGainAdjustParameter["vertexData"][i]["vertexPt"]["rg"].FloatValue;
                m_targetVertexBG[i] = TriglGainAdjustParameter["vertexData"][i]["vertexPt"]["bg"].FloatValue;
            }

            return ValidateTriangles();
        }

        // function to get m_affineSeed and m_srcVertexRG/m_srcVertexBG data from .cc file
        private void GetAffineSeedAndSourceVertexData()
        {
            // Only PointData items whose Description contains this parameter's name count, and the
            // n-th such item becomes vertex n. Their order in the config must therefore match
            // vertexData, and there may be no more matches than vertices.
            List<Object> source = ConfigData.GetPointsConfigData() as List<Object>;
            int vertex = 0;
            foreach (Object it in source)
            {
                if (it is PointData)
                {
                    PointData point = it as PointData;
                    if (point.Description.Contains(TriglGainAdjustParameter.Name))
                    {
                        m_affineSeed[vertex][0] = point.IndexPoints[0].IlluminantNum;
                        m_affineSeed[vertex][1] = point.IndexPoints[0].PatchNum;
                        m_affineSeed[vertex][2] = point.IndexPoints[1].IlluminantNum;
                        m_affineSeed[vertex][3] = point.IndexPoints[1].PatchNum;
                        m_affineSeed[vertex][4] = point.IndexPoints[2].IlluminantNum;
                        m_affineSeed[vertex][5] = point.IndexPoints[2].PatchNum;

                        m_srcVertexRG[vertex] = point.Point.RG;
                        m_srcVertexBG[vertex] = point.Point.BG;
                        vertex++;
                    }
                }
            }
        }

        // function to get source and destination data points from .cc file
        private void GetSourceAndDestinationDataPoints()
        {
            // Source
            int k = 0;

            // Fills the source arrays in illuminant order, then patch order. This matches the
            // illuminant*96+patch index only when every illuminant has exactly 96 patches.
            SourceData source = ConfigData.GetSourceData() as SourceData;
            foreach (Illuminant it in source.Illuminant)
            {
                foreach (PatchData jt in it.Patch)
                {
                    m_srcPtsRG[k] = jt.Point.RG;
                    m_srcPtsBG[k] = jt.Point.BG;

                    k++;
                }
            }

            k = 0;
            // Flattens the measured averages in the same order, image by image, so image i must
            // correspond to illuminant i.
            foreach (ImageData it in ImageData)
            {
                foreach (Point jt in it.AverageRGBG)
                {
                    m_targetPtsRG[k] = jt.RG;
                    m_targetPtsBG[k] = jt.BG;

                    k++;
                }
            }
        }

        // function to get triangles and their m_affineSeed from .cc file
        private void GetAffineSeedData()
        {
            // Extract triangle and vertex indexes from each triangle 
            int count = 0;

            // Reads only the first child named triglData. Each of its entries is addressed by the
            // running count rather than by jt, so triangle n receives entry n's indices.
            foreach (Parameter it in TriglGainAdjustParameter.Children)
            {
                if ("triglData" == it.Name)
                {
                    foreach (Parameter jt in it.Children)
                    {
                        AddEdge(count, it[count]["sideIdx"][0].IntValue);
                        AddEdge(count, it[count]["sideIdx"][1].IntValue);
                        AddEdge(count, it[count]["sideIdx"][2].IntValue);
                        AddVertexIdx(count, it[count]["vertexIdx"][0].IntValue);
                        AddVertexIdx(count, it[count]["vertexIdx"][1].IntValue);
                        AddVertexIdx(count, it[count]["vertexIdx"][2].IntValue);
                        count++;
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Returns the list recorded at construction; it is never recomputed, so it ignores later
        /// edits to vertexData.
        /// </summary>
        public List<int> GetOverlappingTrianglesBeforeUserIntervention()
        {
            return m_initialInvalidTriangles;
        }

        /// <summary>
        /// Rereads the vertex positions on every call and returns the newly built list.
        /// </summary>
        public List<int> GetOverlappingTriangles()
        {
            ReValidateTriangles();
            return m_invalidTriangles;
        }
    }
}
