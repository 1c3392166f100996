/*
 * Builds a chromaticity sample list for factory correction from parallel red, green and blue point
 * lists, reading each point's float array at indices 1 and 2. Large sets are thinned to 10000
 * random indices shared across the three colours, and extreme points found by FindResult are then
 * appended.
 */
using System;
using System.Collections.Generic;

namespace BriraRia.Cabinet
{
    public class ChromaDistributionFiltrate
    {
        public static List<float[]> FactoryChroma(List<float[]> redListLxy, List<float[]> greenListLxy, List<float[]> blueListLxy)
        {
            //工厂校正时，均匀分布的像素点选择RGB三基色和中心点色度
            List<float[]> chromaFactoryList = new List<float[]>();      
              // Above 10000 red points, the same random indices pick from all three lists, so
              // green and blue need at least as many entries as red; the output interleaves red,
              // green and blue for each index.
              if (redListLxy.Count > 10000)
            {
                List<int> numList = GenerateNumber(redListLxy.Count - 1, 10000);
                for (int i = 0; i < numList.Count; i++)
                {
                    chromaFactoryList.Add(redListLxy[numList[i]]);
                    chromaFactoryList.Add(greenListLxy[numList[i]]);
                    chromaFactoryList.Add(blueListLxy[numList[i]]);
                }
            }
            else
            {
                // Otherwise all red points come first, then all green, then all blue.
                chromaFactoryList.AddRange(redListLxy);
                chromaFactoryList.AddRange(greenListLxy);
                chromaFactoryList.AddRange(blueListLxy);
            }

            // Five extra points follow: the red with the smallest value at index 1, the red
            // largest at index 2, the green smallest at index 2, the blue largest at index 1 and
            // the blue smallest at index 2.
            float[] centerPoint = FindResult(redListLxy, 1, 1);
            float[] maxRedPoint = FindResult(redListLxy, 2, 0);

            chromaFactoryList.Add(centerPoint);
            chromaFactoryList.Add(maxRedPoint);

            float[] maxGreenPoint = FindResult(greenListLxy, 2, 1);
            chromaFactoryList.Add(maxGreenPoint);

            float[] minBluePoint = FindResult(blueListLxy, 1, 0);
            float[] maxBluePoint = FindResult(blueListLxy, 2, 1);
            chromaFactoryList.Add(minBluePoint);
            chromaFactoryList.Add(maxBluePoint);
            return chromaFactoryList;
        }
        public static float[] FindResult(List<float[]> listLxy, int index, int maxOrMin)
        {
            //maxOrMin为0找最大值，1为找最小值
            int m = 0;
            // Zero values are skipped; the max search accepts only values above 0 and the min
            // search only values below 1, ties keep the earliest entry, and if nothing qualifies
            // or maxOrMin is neither 0 nor 1, entry 0 is returned (an empty list throws).
            float temp = 0f;
            if (maxOrMin == 0)
            {               
                for (int i = 0; i < listLxy.Count; i++)
                {
                    if (listLxy[i][index] != 0 && listLxy[i][index] > temp)
                    {
                        temp = listLxy[i][index];
                        m = i;                       
                    }
                }
            }
            if (maxOrMin == 1)
            {
                temp = 1f;
              
                for (int i = 0; i < listLxy.Count; i++)
                {
                    if (listLxy[i][index] != 0&& listLxy[i][index]<temp)
                    {
                        temp = listLxy[i][index];
                        m= i;                     
                    }
                }
            }
            return listLxy[m];
        }
        public static List<int> GenerateNumber(int maxValue, int length)
        {
            List<int> list = new List<int>(length);
            // Draws until there are length distinct values in [0, maxValue), so it needs maxValue
            // ≥ length to finish; FactoryChroma passes Count-1 with Count above 10000.
            Random ro = new Random();
            int m = 0;
            while (list.Count < length)
            {
                m = ro.Next(0, maxValue);
                if (!list.Contains(m))
                {
                    list.Add(m);
                }
            }
            return list;
        }
    }
}
