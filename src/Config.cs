/*
 * Plain data holder with no logic: one time scale, then a voltage scale, a vertical position and
 * an int color for each of four numbered channels, plus an int list.
 */
using System.Collections.Generic;

namespace zlib
{
    public class Config
    {
        public Config() { }
        public float TimeScale;
        public float volScale_0;
        public float volScale_1;
        public float volScale_2;
        public float volScale_3;

        public float yPosition_0;
        public float yPosition_1;
        public float yPosition_2;
        public float yPosition_3;
        public List<int> onoff;
        public int color_0, color_1, color_2, color_3;
    }
}
