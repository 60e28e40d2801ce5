/*
 * Maps a sky point onto a flat disk using a stored view orientation. Callers first fill dAbsX/Y/Z
 * with GetAbs3DPos or GetAbs3DPosY, then call GetView3DPos, which reads those fields and writes
 * dViewX/Y/Z.
 */
using System;
using System.Windows.Forms;

namespace ixtevik
{
  public   class CSky
  {
      protected double dTopLongitude; // (0-24)
      protected double dTopLatitude; // (-90 - +90)
      protected double dRotate;
      // 基本はlongitude, latitude
      public double dAbsX;
      public double dAbsY;
      public double dAbsZ;

      public double dViewX;
      public double dViewY;
      public double dViewZ;

      /// <summary>
      /// Wraps by a single 24-hour step only: 25 becomes 1 and -3 becomes 21.
      /// </summary>
      public void SetTopLongitude(double d){
          if (d > 24)
          {
              d = d - 24;
          }
          if (d < 0)
          {
              d = d + 24;
          }
          dTopLongitude = d;
      }
      
      public void SetTopLatitude(double d){
          dTopLatitude = d;
          
      }

      public void SetRotate(double d)
      {
          dRotate = d;
      }

      public void GetAbs3DPos(double dLongitude, double dLatitude)
      {
          // Hours times pi/12 give radians; longitude 0, latitude 0 yields the unit vector (0, 0,
          // -1).
          dAbsX = -Math.Sin(dLongitude / 12 * Math.PI) * Math.Cos(dLatitude / 180 * Math.PI);
          dAbsY =  Math.Sin(-dLatitude / 180 * Math.PI);
          dAbsZ = -Math.Cos(dLongitude / 12 * Math.PI) * Math.Cos(dLatitude / 180 * Math.PI); // Zが近く来るように
      }

      public void GetAbs3DPosY(double dLongitude, double dLatitude)
      {
          double dTmpDeg;
          // Shifts latitude by the sine of the longitude: 0 at 0 and 12 hours, +23.44 degrees at 6
          // hours.
          dTmpDeg = Math.Sin(dLongitude / 12 * Math.PI) * 23.44; // 年変
          dAbsX = -Math.Sin(dLongitude / 12 * Math.PI) * Math.Cos((dLatitude + dTmpDeg) / 180 * Math.PI);
          dAbsY = Math.Sin(-(dLatitude + dTmpDeg) / 180 * Math.PI);
          dAbsZ = -Math.Cos(dLongitude / 12 * Math.PI) * Math.Cos((dLatitude + dTmpDeg) / 180 * Math.PI); // Zが近く来るように
      }

      public void GetView3DPos()
      {

          double x1 = dAbsX * Math.Cos(dTopLongitude / 12 * Math.PI) + dAbsZ * Math.Sin(dTopLongitude / 12 * Math.PI);
          double y1 = dAbsY;
          double z1 = dAbsZ * Math.Cos(dTopLongitude / 12 * Math.PI) - dAbsX * Math.Sin(dTopLongitude / 12 * Math.PI);

          double x2 = x1;
          double y2 = y1 * Math.Cos(dTopLatitude / 180 * Math.PI) - z1 * Math.Sin(dTopLatitude / 180 * Math.PI);
          double z2 = -z1 * Math.Cos(dTopLatitude / 180 * Math.PI) - y1 * Math.Sin(dTopLatitude / 180 * Math.PI);


          // Radius grows linearly with angular distance: z2 = 1 gives 0, z2 = 0 gives 1, z2 = -1
          // gives 2.
          double r = 1 - (Math.Asin(z2) / (Math.PI / 2));
          // dRotate, in degrees, spins the whole disk.
          double n = Math.Atan2(y2, x2) + (dRotate / 180) * Math.PI;
          dViewX = Math.Cos(n) * r;
          dViewY = Math.Sin(n) * r;
          dViewZ = (z2);
      }
     
  }
}
