/*
 * Camera matrices.
 */
namespace melveLia.Math3D
{
    public static class Projection
    {
        /// <summary>
        /// World to camera for a camera at location, turned by the three axis angles (radians, X
        /// first, then Y, then Z, as in Quaternion): the inverse of T(location)·Rz·Ry·Rx.
        /// </summary>
        public static Matrix4 GimbalCameraMatrix(Point3D location, float xAxisAngle, float yAxisAngle, float zAxisAngle)
        {
            Matrix4 r = Quaternion.FromEulerAngles(xAxisAngle, yAxisAngle, zAxisAngle).ToRotationMatrix4();
            Matrix4 v = Matrix4.Identity;
            for (int i = 0; i < 3; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    v[i, j] = r[j, i];
                }
            }
            v.Translate(-location, Matrix4Order.Prepend);
            return v;
        }
    }
}
