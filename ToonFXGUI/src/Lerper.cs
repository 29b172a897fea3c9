/*
 * Performs piecewise-linear interpolation over (value, position) points. GetValue finds the points
 * on either side of a position and blends between them. At least one point must exist, and points
 * must be added in ascending position order.
 */
using System.Collections.Generic;

namespace ToonFXGUI
{
    class Lerper
    {
        private List<float> dataPoints = new List<float>();
        private List<float> dataPointPercents = new List<float>();

        public Lerper()
        {

        }

        public void AddValue(float value, float percentPos)
        {
            dataPoints.Add(value);
            dataPointPercents.Add(percentPos);
        }

        public float GetValue(float percent)
        {
            // Positions 0 and 1 return the first and last added values directly, whatever
            // positions those points hold.
            if (percent == 0)
            {
                return dataPoints[0];
            }
            else if (percent == 1)
            {
                return dataPoints[dataPoints.Count - 1];
            }


            int indexStart = 0, indexEnd = dataPoints.Count - 1;
            int i;
            // indexStart ends at the last point at or below percent, and indexEnd at the first
            // point at or above it, or at the last point when none is.
            for (i = 0; i < dataPoints.Count; i++)
            {
                if (dataPointPercents[i] <= percent)
                {
                    indexStart = i;
                }

                if (dataPointPercents[i] >= percent)
                {
                    indexEnd = i;
                    break;
                }
            }

            // Lerp from indexStart -> indexEnd
            float start = dataPoints[indexStart];
            float end = dataPoints[indexEnd];
            // Equal indices mean an exact match or a position outside the points' range, so that
            // point's value is returned without dividing by zero.
            if (indexStart == indexEnd) { return start; }
            float difference = end - start;
            float percentDifference = dataPointPercents[indexEnd] - dataPointPercents[indexStart];
            float percentUntilPercent = percent - dataPointPercents[indexStart];

            // With points 10 at 0, 20 at 0.5 and 40 at 1, position 0.75 gives indexStart 1 and
            // indexEnd 2. Then 0.25 / 0.5 = 0.5, and the result is 20 + 20 * 0.5 = 30.
            percent = percentUntilPercent / percentDifference;
            return start + (difference * percent);
        }
    }
}
