/*
 * Requires a MeshRenderer beside this component and nests a serializable Detail record pairing a
 * texture, a normal texture and a tiling vector, each reached through a plain get/set property.
 */
using System;
using UnityEngine;

namespace MeshPainter
{
    [RequireComponent(typeof(MeshRenderer))]
    public class MeshPaint : MonoBehaviour
    {
        [Serializable]
        public class Detail
        {
            [SerializeField]
            Texture2D _texture = null;
            [SerializeField]
            Texture2D _normal = null;
            /// <summary>
            /// Left uninitialized, so a new Detail tiles at Vector2.zero until it is set.
            /// </summary>
            [SerializeField]
            Vector2 _tiling;

            public Texture2D Texture
            {
                get => _texture;
                set => _texture = value;
            }

            public Texture2D Normal
            {
                get => _normal;
                set => _normal = value;
            }

            public Vector2 Tiling
            {
                get => _tiling;
                set => _tiling = value;
            }
        }
    }
}
