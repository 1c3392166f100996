/*
 * Loads a chromaticity table from the CIE1931 sheet of an Excel file, read through the Jet OLE DB
 * provider, and uses it to estimate the dominant wavelength of an xy point. Each row pairs a
 * wavelength (主波长) with x, y and a slope k taken from the white point (X0, Y0). CountWave gets the
 * point's own slope and picks a range with GetInterval. FindWavelengthBracket then finds two
 * neighbouring rows whose slopes bracket it, and CountWave interpolates between their wavelengths.
 * The constructor loads the table before any of this runs.
 */
using System;
using System.Linq;
using System.Data.OleDb;
using System.Data;
using System.IO;

namespace Common
{
    public class CIE1931
    {
        private string root;

        /// <summary>
        /// 连接电子表格的连接字符串
        /// </summary>
        private OleDbConnection conn;
        /// <summary>
        /// 取数据信息适配器。
        /// </summary>
        private OleDbDataAdapter adpt;
        /// <summary>
        /// 包含色度信息的数据表。
        /// </summary>
        private DataTable dt = new DataTable();
        /// <summary>
        /// 白点XY值
        /// </summary>
        private const float X0 = 0.333314f;
        private const float Y0 = 0.333288f;

        public CIE1931(string fileRoot)
        {
            //对主表格初始化：
            root = fileRoot;
            conn = new OleDbConnection(string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source= " + Path.Combine(root, "CIE1931\\CIE1931.xls") + ";Extended Properties=Excel 8.0;"));
            // Loads the sheet now, so dt already holds the rows that CountWave and UpdateALLData
            // read.
            GetAllData();
        }
        /// <summary>
        /// 利用连接字符串，取电子表格的所有数值
        /// </summary>
        public void GetAllData()
        {
            string sql = "select * from [CIE1931$]";
            adpt = new OleDbDataAdapter(sql, this.conn);
            // Fill opens and closes a closed connection by itself; calling this again fills the
            // same dt rather than a fresh table.
            adpt.Fill(dt);
        }
        /// <summary>
        /// 更新电子表格里的数据
        /// </summary>
        public void UpdateALLData()
        {
            //对数据表里的特定信息操作：
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                //修改数据表里的数据
                dt.Rows[i]["k"] = GetK(dt.Rows[i]["x"].ToString(), dt.Rows[i]["y"].ToString());
            }
            //将数据表里修改后的数据写回：
            OleDbCommand sqlTable = new OleDbCommand();
            sqlTable.Connection = conn;

            conn.Open();
            // OleDb binds ? markers by position, not by name, so parameters must be added in the
            // order k, d, 主波长. Rows are matched on wavelength, and d is written back as dt already
            // holds it, since only k is recomputed above.
            sqlTable.CommandText = "update [CIE1931$] set k=?,d=? where 主波长=?";
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Clearing on each row keeps exactly three positional parameters on the reused
                // command.
                sqlTable.Parameters.Clear();
                sqlTable.Parameters.AddWithValue("k", dt.Rows[i]["k"]);
                sqlTable.Parameters.AddWithValue("d", dt.Rows[i]["d"]);
                sqlTable.Parameters.AddWithValue("主波长", dt.Rows[i]["主波长"]);
                sqlTable.ExecuteNonQuery();
            }
            conn.Close();

        }
        /// <summary>
        /// Slope from the white point to (x, y). Example: x=0.5, y=0.4 gives
        /// (0.4-0.333288)/(0.5-0.333314) ≈ 0.4002. An x equal to X0 gives infinity or NaN from the
        /// float division instead of an exception.
        /// </summary>
        public string GetK(string x, string y)
        {
            return (((float.Parse(y) - Y0) / (float.Parse(x) - X0)).ToString());
        }
        /// <summary>
        /// Perpendicular distance from (x, y) to the line through the white point with slope k,
        /// |y-Y0-k(x-X0)|/sqrt(1+k²); it is zero when k is the point's own slope.
        /// </summary>
        public string GetD(string k, string x, string y)
        {

            return ((Math.Abs(float.Parse(y) - Y0 + float.Parse(k) * (X0 - float.Parse(x))) / Math.Pow(1 + Math.Pow(double.Parse(k), 2), 0.5)).ToString());

        }
        public double CountWave(float x, float y)
        {

            float k = float.Parse(GetK(x.ToString(), y.ToString()));
            double d = double.Parse(GetD(k.ToString(), x.ToString(), y.ToString()));

            int R1 = 0;
            int R2 = 0;
            float K1 = 0;
            float K2 = 0;
            // R1, R2, K1 and K2 stay zero when no range or bracket matches, and the check below
            // turns that into a result of 0.
            GetInterval(y, k, out R1, out R2, out K1, out K2, dt);

            float D1 = float.Parse(GetD(K1.ToString(), x.ToString(), y.ToString()));
            float D2 = float.Parse(GetD(K2.ToString(), x.ToString(), y.ToString()));
            if (R1 == 0 || R2 == 0)
            {
                return 0;
            }

            // Linear interpolation by distance to the two bracketing lines, so the nearer line
            // pulls the result toward its wavelength. Example: R1=480, R2=485, D1=0.01, D2=0.03
            // gives 480 - 0.01*(-5)/0.04 = 481.25.
            double r = R1 - D1 * (R1 - R2) / (D1 + D2);
            return r;
        }

        /// <summary>
        /// Chooses the wavelength range by which side of Y0 the point lies on and by slope band.
        /// The bands within each side do not overlap, so at most one search runs, and y equal to Y0
        /// runs none. The dt parameter is searched, not the field.
        /// </summary>
        public void GetInterval(float y, float k, out int r1, out int r2, out float k1, out float k2, DataTable dt)
        {
            r1 = 0; r2 = 0; k1 = 0; k2 = 0;
            if (y < Y0 && k >= 1 && k < 2.0624)
            {
                FindWavelengthBracket(k, ref r1, ref r2, ref k1, ref k2, dt, 380, 475);//380至475
            }
            if (y < Y0 && k > 0 && k < 1)
            {
                FindWavelengthBracket(k, ref r1, ref r2, ref k1, ref k2, dt, 475, 490);// 475至490
            }
            if (y > Y0 && k >= -1 && k < 0)
            {
                FindWavelengthBracket(k, ref r1, ref r2, ref k1, ref k2, dt, 490, 505);//490至505
            }
            if (y > Y0 && k < -1)
            {
                FindWavelengthBracket(k, ref r1, ref r2, ref k1, ref k2, dt, 505, 550);//505至550
            }
            if (y > Y0 && k >= 1)
            {
                FindWavelengthBracket(k, ref r1, ref r2, ref k1, ref k2, dt, 550, 575);//550至575
            }
            if (y > Y0 && k >= 0 && k < 1)
            {
                FindWavelengthBracket(k, ref r1, ref r2, ref k1, ref k2, dt, 575, 610);//575至610
            }
            if (y < Y0 && k >= -0.169360 && k < 0)
            {
                FindWavelengthBracket(k, ref r1, ref r2, ref k1, ref k2, dt, 610, 780);//610至780
            }

        }
        /// <summary>
        /// Walks the rows in table order, considering only rows whose wavelength lies in [bengin,
        /// end]. It takes the first such row where rowK &gt;= k &gt;= nextRowK, so slopes must step
        /// downward from row to row across a bracket; the next row may fall outside the range.
        /// After a match, the next in-range row ends the scan, and an in-range last row ends it too
        /// because it has no successor.
        /// </summary>
        private void FindWavelengthBracket(float k, ref int wavelength1, ref int wavelength2, ref float slope1, ref float slope2, DataTable dt, int bengin, int end)
        {
            int value;
            float valueK;
            bool found = false;
            for (int i = 0; i < dt.Rows.Count; i++)
            {

                value = int.Parse(dt.Rows[i]["主波长"].ToString());
                if (value <= end && value >= bengin)
                {

                    valueK = float.Parse(dt.Rows[i]["k"].ToString());
                    if (found == false && i == dt.Rows.Count - 1)
                    { return; }
                    if (found == true)
                    { return; }
                    if (k <= valueK && k >= float.Parse(dt.Rows[i + 1]["k"].ToString()))
                    {
                        wavelength1 = int.Parse(dt.Rows[i]["主波长"].ToString());
                        slope1 = float.Parse(dt.Rows[i]["k"].ToString());
                        wavelength2 = int.Parse(dt.Rows[i + 1]["主波长"].ToString());
                        slope2 = float.Parse(dt.Rows[i + 1]["k"].ToString());
                        found = true;
                    }
                }

            }

        }

    }
    /// <summary>
    /// Plain holder of a wavelength, x, y, slope k and distance d, with no logic beyond property
    /// access.
    /// </summary>
    public class CIE
    {
        /// <summary>
        /// 波长
        /// </summary>
        private float wave;
        /// <summary>
        /// X值
        /// </summary>
        private float x;
        /// <summary>
        /// Y值
        /// </summary>
        private float y;
        /// <summary>
        /// k为斜率
        /// </summary>
        private float k;
        /// <summary>
        /// d为距离
        /// </summary>
        private float d;
               

        public float Wave
        {
            get { return wave; }
            set { wave = value; }
        }
        public float X
        {
            get { return x; }
            set { x = value; }
        }
        public float Y
        {
            get { return y; }
            set { y = value; }
        }
        public float K
        {
            get { return k; }
            set { k = value; }
        }
        public float D
        {
            get { return d; }
            set { d = value; }
        }

    }
}
