/*
 * Builds the address maps that describe each drive slave's data as named word, byte and bit
 * blocks. Each slave owns a fixed block of addresses starting at its slave number times MAP_SZ.
 * The Y word maps and the X word maps lay typed fields out inside that block. The Fas variants lay
 * out shorter maps, and the bit maps take one entry per enum member. The private Make helpers fill
 * in each block, and the public builders then stamp the slave number and watch flags onto every
 * entry. MakeGroup wraps a device with a flag that marks whether its group holds bits or words.
 */
namespace MotorEx
{
    using Floware.LINQ;
    using Floware.PLC.CAT;
    using Floware.PLC.Model;
    using System;
    using System.Collections.Generic;
    public class CatUtils
    {
        /// <summary>
        /// Address units reserved per slave. Slave 3 starts at 60, so its first field sits at 61.
        /// </summary>
        private const int MAP_SZ = 20;
        /// <summary>
        /// Scaling factor for position-like values. With the "f1" formatter, values are shown to
        /// one decimal place.
        /// </summary>
        private const int MT_POS = 100;
        public const int MT_SPD = 100;
        private const string MF_POS = "f1";
        private const string MF_VEL = "f1"; // format velocity
        private const string MF_TQ = "f0";
        /// <summary>
        /// These format codes are stored on each word block as its Format and separate unsigned
        /// from signed decoding.
        /// </summary>
        private const string N = "N";  //Unsigned int
        private const string SI = "SI"; //Signed Int

        /// <summary>
        /// Two one-word unsigned blocks at the fixed addresses 0 and 1. No slave number is set on
        /// them, since they do not belong to a slave's block.
        /// </summary>
        public static List<CatWordBlock> MapECAT()
        {
            List<CatWordBlock> mpos = new List<CatWordBlock>();
            mpos.Add(MakeWd(0, "PWR", 1, N));
            mpos.Add(MakeWd(1, "WKC", 1, N));

            mpos.ForEach(x => x.IsWatch = true);
            return mpos;
        }
   
        public static List<CatWordBlock> MotWordY(int slNo, CatManager cat)
        {
            int wddr = slNo * MAP_SZ;
            List<CatWordBlock> mpos = new List<CatWordBlock>();
            // Two-word fields take consecutive address pairs. For slave 2, wddr is 40, so PP_POS
            // uses 41–42, PP_SPD 43–44, PP_ACCEL 45–46, PP_DECEL 47–48, PV_SPD 49–50 and OP_MODE
            // 52.
            mpos.Add(MakeWd(wddr + 1, "S{0}_{1}".format(slNo, MotorWdY.PP_POS), 2, SI, MT_POS, MF_POS));
            mpos.Add(MakeWd(wddr + 3, "S{0}_{1}".format(slNo, MotorWdY.PP_SPD), 2, N, MT_POS, MF_POS));
            mpos.Add(MakeWd(wddr + 5, "S{0}_{1}".format(slNo, MotorWdY.PP_ACCEL), 2, N, MT_POS, MF_POS));
            mpos.Add(MakeWd(wddr + 7, "S{0}_{1}".format(slNo, MotorWdY.PP_DECEL), 2, N, MT_POS, MF_POS));
            mpos.Add(MakeWd(wddr + 9, "S{0}_{1}".format(slNo, MotorWdY.PV_SPD), 2, N, MT_POS, MF_POS));
            mpos.Add(MakeWdb(wddr + 12, "S{0}_{1}".format(slNo, MotorWdY.OP_MODE), 0));

            mpos.ForEach(x => x.SlaveNo = slNo);
            mpos.ForEach(x => x.IsWatch = true);
            return mpos;
        }

        /// <summary>
        /// Same as MotWordY but without PV_SPD, so OP_MODE moves up to wddr + 9, right after
        /// PP_DECEL.
        /// </summary>
        public static List<CatWordBlock> MotWordYFas(int slNo, CatManager cat)
        {
            int wddr = slNo * MAP_SZ;
            List<CatWordBlock> mpos = new List<CatWordBlock>();
            mpos.Add(MakeWd(wddr + 1, "S{0}_{1}".format(slNo, MotorWdY.PP_POS), 2, SI, MT_POS, MF_POS));
            mpos.Add(MakeWd(wddr + 3, "S{0}_{1}".format(slNo, MotorWdY.PP_SPD), 2, N, MT_POS, MF_POS));
            mpos.Add(MakeWd(wddr + 5, "S{0}_{1}".format(slNo, MotorWdY.PP_ACCEL), 2, N, MT_POS, MF_POS));
            mpos.Add(MakeWd(wddr + 7, "S{0}_{1}".format(slNo, MotorWdY.PP_DECEL), 2, N, MT_POS, MF_POS));
            mpos.Add(MakeWdb(wddr + 9, "S{0}_{1}".format(slNo, MotorWdY.OP_MODE), 0));

            mpos.ForEach(x => x.SlaveNo = slNo);
            mpos.ForEach(x => x.IsWatch = true);
            return mpos;
        }

        public static List<CatWordBlock> MotWordX(int slNo, CatManager cat)
        {
            int wddr = slNo * MAP_SZ;
            List<CatWordBlock> mpos = new List<CatWordBlock>();
            mpos.Add(MakeWd(wddr + 1, "S{0}_{1}".format(slNo, MotorWdX.CURR_POS), 2, SI, MT_POS, MF_POS));
            // Speed is scaled by MT_SPD with the velocity formatter. Torque is one word, left
            // unscaled and shown with no decimals.
            mpos.Add(MakeWd(wddr + 3, "S{0}_{1}".format(slNo, MotorWdX.CURR_SPD), 2, SI, MT_SPD, MF_VEL));
            mpos.Add(MakeWd(wddr + 5, "S{0}_{1}".format(slNo, MotorWdX.CURR_TOQ), 1, SI, 1, MF_TQ));
            // The error code is one unsigned word at wddr + 6, directly after the one-word torque
            // at wddr + 5.
            mpos.Add(MakeWd(wddr + 6, "S{0}_{1}".format(slNo, MotorWdX.ERR_CODE), 1, N));

            mpos.ForEach(x => x.SlaveNo = slNo);
            mpos.ForEach(x => x.IsWatch = true);
            // Position, speed and torque stay watched but are flagged NoLoG, so only changes to
            // the error code are logged.
            mpos[0].NoLoG = mpos[1].NoLoG = mpos[2].NoLoG = true;
            return mpos;
        }

        public static List<CatWordBlock> MotWordXFas(int slNo, CatManager cat)
        {
            int wddr = slNo * MAP_SZ;
            List<CatWordBlock> mpos = new List<CatWordBlock>();
            mpos.Add(MakeWd(wddr + 1, "S{0}_{1}".format(slNo, MotorWdX.CURR_POS), 2, SI, MT_POS, MF_POS));
            // Speed here uses the position scaling constants, which currently hold the same values
            // as MT_SPD and MF_VEL.
            mpos.Add(MakeWd(wddr + 3, "S{0}_{1}".format(slNo, MotorWdX.CURR_SPD), 2, SI, MT_POS, MF_POS));
            mpos.Add(MakeWd(wddr + 5, "S{0}_{1}".format(slNo, MotorWdX.ERR_CODE), 1, N));

            mpos.ForEach(x => x.SlaveNo = slNo);
            mpos.ForEach(x => x.IsWatch = true);
            // Only position and speed are marked NoLoG; the third entry here is ERR_CODE, not
            // torque, and its changes are logged as in MotWordX.
            mpos[0].NoLoG = mpos[1].NoLoG = true;
            return mpos;
        }

        public static List<CatBitBlock> MotBitX(int slNo)
        {
            int wddr = slNo * MAP_SZ;
            List<CatBitBlock> mpos = new List<CatBitBlock>();

            // Each enum member becomes one bit at the slave's base address, with the member's
            // integer value as its bit index. Unlike the word maps, these bits are not marked
            // watched.
            foreach (MotorBitX t in Enum.GetValues(typeof(MotorBitX)))
                mpos.Add(MakeBit(wddr, (int)t, "S{0}_{1}".format(slNo, t)));

            mpos.ForEach(x => x.SlaveNo = slNo);
            return mpos;
        }
        public static List<CatBitBlock> MotBitY(int slNo)
        {
            int wddr = slNo * MAP_SZ;
            List<CatBitBlock> mpos = new List<CatBitBlock>();

            foreach (MotorBitY t in Enum.GetValues(typeof(MotorBitY)))
                mpos.Add(MakeBit(wddr, (int)t, "S{0}_{1}".format(slNo, t)));

            mpos.ForEach(x => x.SlaveNo = slNo);
            return mpos;
        }
        public static CatGroup MakeGroup(CatDevice device, bool bitType)
        {
            CatGroup group = new CatGroup();
            group.Device = device;
            group.IsBit = bitType;
            return group;
        }

        #region private make functions
        static CatBitBlock MakeBit(int wddr, int bidx, string name)
        {
            CatBitBlock bit = new CatBitBlock();
            bit.Address = wddr;
            bit.Name = name;
            bit.BitIndex = bidx;
            return bit;
        }
        /// <summary>
        /// Point is the number of words the field spans (1 or 2 in the callers). By default a field
        /// is signed, unscaled and has an empty formatter.
        /// </summary>
        static CatWordBlock MakeWd(int wddr, string name, int point, string format = SI, int mp = 1, string mf = "") // for ecat wtd and rd
        {
            CatWordBlock word = new CatWordBlock();
            word.Address = wddr;
            word.Name = name;
            word.Point = point;
            word.Format = format;
            word.Multiple = mp;
            word.MultipleFormatter = mf;
            return word;
        }

        /// <summary>
        /// Returns a CatByteBlock through the CatWordBlock return type, so it sits in the same
        /// lists as the word fields. Idx selects the byte within the word.
        /// </summary>
        static CatWordBlock MakeWdb(int wddr, string name, int idx)
        {
            CatByteBlock word = new CatByteBlock();
            word.Address = wddr;
            word.Name = name;
            word.Idx = idx;
            return word;
        }
        #endregion
    }
}
