/*
 * Draws guide lines onto a Graphics surface by feeding sky points through the inherited CSky
 * projection and joining successive projected points with straight segments. Each method takes a
 * centre p and a radius r in pixels, scales the unit-disk view coordinates by r and offsets them
 * by p. A point with dViewZ below zero lies on the far side, so it breaks the line and no segment
 * is drawn to or from it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ixtevik
{
    public class CGrid : CSky
    {

        /// <summary>
        /// Draws hour meridians from 0 to 23, then parallels every 10 degrees, using whatever
        /// orientation is currently set on the base class.
        /// </summary>
        public void ProtGrid(Graphics g,Point p,double r)
        {
            double longitude, latitude;
            bool b;
            int nX=0;
            int nY=0;
            int nNewX;
            int nNewY;
            Pen penBlue = new Pen(Color.DarkBlue);

            for (longitude = 0; longitude < 24; longitude++)
            {
                // b stays true only while the previous sample was visible, so a segment joins two
                // consecutive visible points and never bridges a hidden stretch.
                b = false;
                for (latitude = -90; latitude <= 90; latitude += 5)
                {
                    GetAbs3DPos(longitude, latitude);
                    GetView3DPos();
                    if (dViewZ >= 0)
                    {
                        // Example: with r = 100 and p = (200, 200), a view point (0.5, -0.25)
                        // lands at (250, 175); the int cast truncates toward zero.
                        nNewX = (int)(dViewX * r) + p.X;
                        nNewY = (int)(dViewY * r) + p.Y;
                        if (b)
                        {
                            g.DrawLine(penBlue, nX, nY, nNewX, nNewY);
                        }
                        else
                        {
                            b = true;
                        }
                        nX = nNewX;
                        nY = nNewY;
                    }
                    else
                    {
                        b = false;
                    }
                }
            }

            for (latitude = -90; latitude <= 90; latitude += 10)
            {
                b = false;
                // Half-hour steps from 0 through 24 inclusive, so the last point repeats the first
                // and each parallel closes; the 24.05 bound keeps 24 inside the loop.
                for (longitude = 0; longitude <= 24.05; longitude += 0.5)
                {
                    GetAbs3DPos(longitude, latitude);
                    GetView3DPos();
                    if (dViewZ >= 0)
                    {
                        nNewX = (int)(dViewX * r) + p.X;
                        nNewY = (int)(dViewY * r) + p.Y;
                        if (b)
                        {
                            g.DrawLine(penBlue, nX, nY, nNewX, nNewY);
                        }
                        else
                        {
                            b = true;
                        }
                        nX = nNewX;
                        nY = nNewY;
                    }
                    else
                    {
                        b = false;
                    }
                }
            }
            // Only the pen created above is disposed; the stock Pens used in the other methods are
            // shared and are not disposed.
            penBlue.Dispose();
        }

        public void ProtRed(Graphics g, Point p, double r)
        {
            int n;

            double dLong;
            double dLat;

            bool b = false;
            int nX=0;
            int nY=0;


            dLat = 0;
            for (n = 0; n <= 360; n += 2)
            {
                // Converts degrees to hours, so n = 90 gives 6 hours; the 181 samples at 2-degree
                // spacing cover the latitude-0 circle, with 360 repeating 0.
                dLong = (n * 24.0) / 360;
                GetAbs3DPos(dLong, dLat);
                GetView3DPos();
                if (dViewZ >= 0)
                {
                    int nNewX = (int)(dViewX * r) + p.X;
                    int nNewY = (int)(dViewY * r) + p.Y;
                    if (b)
                    {
                        g.DrawLine(Pens.DarkRed, nX, nY, nNewX, nNewY);
                    }
                    else 
                    {
                        b = true;
                    }
                    nX = nNewX;
                    nY = nNewY;
                }
                else
                {
                    b = false;
                }
            }
        }
        
        public void ProtYellow(Graphics g, Point p, double r)
        {
            int n;
            double dLong;
            double dLat;
            bool b = false;
            int nX=0;
            int nY=0;


            for (n = 0; n <= 360; n += 2)
            {
                dLong = (n * 24.0) / 360;
                dLat = 0;
                // Samples the shifted curve from GetAbs3DPosY instead of plain latitude 0, and
                // keeps the same visibility breaks as ProtRed.
                GetAbs3DPosY(dLong, dLat);
                GetView3DPos();
                if (dViewZ >= 0)
                {
                    int nNewX = (int)(dViewX * r) + p.X;
                    int nNewY = (int)(dViewY * r) + p.Y;
                    if (b)
                    {
                        g.DrawLine(Pens.DarkOliveGreen, nX, nY, nNewX, nNewY);
                    }
                    else
                    {
                        b = true;
                    }
                    nX = nNewX;
                    nY = nNewY;
                }
                else
                {
                    b = false;
                }
            }
        }
    }
}
