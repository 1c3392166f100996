/*
 * Holds one record for a named cabinet: a name, a timestamp and nine float averages whose names
 * pair each of R, G and B with each of R, G and B. Every property simply gets and sets its own
 * private field, with no checks, so callers may store a null name or any float value.
 */
using System;
using Nova.Database;
using Nova.Cabinet.ProjectManage;
using System.Windows.Forms;
using Nova.Resource.Language;
namespace Nova.CabinetDatabaseManager
{
    public class CabinetAvgCoef
    {
        /// <summary>
        /// Starts as null, so CabinetName returns null until it is assigned.
        /// </summary>
        private string cabinetName;

        public string CabinetName
        {
            get { return cabinetName; }
            set { cabinetName = value; }
            
        }
        /// <summary>
        /// Defaults to DateTime.MinValue until set, because a struct field starts zeroed.
        /// </summary>
        private System.DateTime _correctTime;

        public System.DateTime CorrectTime
        {
            get { return _correctTime; }
            set { _correctTime = value; }
        }
        /// <summary>
        /// All nine averages start at 0f. The first letter after Avg stays fixed across each group
        /// of three properties, while the second letter runs R, G, B.
        /// </summary>
        private float _avgRR;

        public float AvgRR
        {
            get { return _avgRR; }
            set { _avgRR = value; }
        }
        private float _avgRG;

        public float AvgRG
        {
            get { return _avgRG; }
            set { _avgRG = value; }
        }
        private float _avgRB;

        public float AvgRB
        {
            get { return _avgRB; }
            set { _avgRB = value; }
        }
        private float _avgGR;

        public float AvgGR
        {
            get { return _avgGR; }
            set { _avgGR = value; }
        }
        private float _avgGG;

        public float AvgGG
        {
            get { return _avgGG; }
            set { _avgGG = value; }
        }
        private float _avgGB;

        public float AvgGB
        {
            get { return _avgGB; }
            set { _avgGB = value; }
        }
        private float _avgBR;

        public float AvgBR
        {
            get { return _avgBR; }
            set { _avgBR = value; }
        }
        private float _avgBG;

        public float AvgBG
        {
            get { return _avgBG; }
            set { _avgBG = value; }
        }
        private float _avgBB;

        public float AvgBB
        {
            get { return _avgBB; }
            set { _avgBB = value; }
        }
    }
}
