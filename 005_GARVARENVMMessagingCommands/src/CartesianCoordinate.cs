using System;

namespace GARVAREN.VM.Messaging.Commands
{
    /// <summary>
    /// Represents a Cartesian Coordinate. 3D coordinate class (X, Y, Z) normalized.
    /// </summary>
    [Serializable]
    public class CartesianCoordinate : ICloneable
    {
        /// <summary>
        /// Normalized values, so positions stay comparable regardless of scale.
        /// </summary>
        public float XNorm { get; set; }
        public float YNorm { get; set; }
        public float ZNorm { get; set; }

        public CartesianCoordinate(float xNorm, float yNorm, float zNorm)
        {
            XNorm = xNorm;
            YNorm = yNorm;
            ZNorm = zNorm;
        }

        /// <summary>
        /// Only float fields exist, so a memberwise copy is a full copy.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
