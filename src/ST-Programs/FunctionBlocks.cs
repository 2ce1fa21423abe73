/*
 * Function blocks for a four-rod table that all share the static IO axes and ball coordinates.
 * ENABLE_RODS switches every axis on or off and mirrors each axis's status and fault. HOME_RODS
 * and ZERO_RODS start homing or zeroing while their flag is set. COACH copies the ball position
 * and chains the formation flags. TWO_MAN_DEF turns the ball coordinates into two target
 * positions, and the ROD subclasses move their axis and report a kick. No block references
 * another, so outputs pass between blocks only when their fields are copied between calls.
 */
using System;

namespace ProConOS_eCLR
{

    public class FB
    {
        /// <summary>
        /// The init hooks are empty, so a block starts with its fields at the C# defaults (false
        /// and 0).
        /// </summary>
        public void __Init() { }
        public void __RInit() { }
        public void rctor() { }
    }

    public class ENABLE_RODS : FB
    {
        public bool ENABLE_ALL;
        public bool FWD_STAT;
        public bool FWD_ERROR;
        public bool MID_STAT;
        public bool MID_ERROR;
        public bool DEF_STAT;
        public bool DEF_ERROR;
        public bool GOL_STAT;
        public bool GOL_ERROR;

        public void __Process()
        {
            // ENABLE is written on every cycle, so clearing ENABLE_ALL disables all four rods
            // again.
            foreach (AXIS rod in IO.RODS)
                rod.ENABLE = this.ENABLE_ALL;
            // Status and fault are read after the enable above has been written, so they reflect
            // this cycle's enable.
            this.FWD_STAT = IO.FWD.STAT;
            this.FWD_ERROR = IO.FWD.FAULT;
            this.MID_STAT = IO.MID.STAT;
            this.MID_ERROR = IO.MID.FAULT;
            this.DEF_STAT = IO.DEF.STAT;
            this.DEF_ERROR = IO.DEF.FAULT;
            this.GOL_STAT = IO.GOL.STAT;
            this.GOL_ERROR = IO.GOL.FAULT;
        }
    }

    public class HOME_RODS : FB
    {
        public bool HOME_ALL;

        public void __Process()
        {
            // Nothing is latched: homing is requested again on every cycle while HOME_ALL stays
            // true.
            if (this.HOME_ALL)
                foreach (AXIS rod in IO.RODS)
                    rod.Home();
        }
    }

    public class ZERO_RODS : FB
    {
        public bool ZERO_ALL;

        public void __Process()
        {
            if (this.ZERO_ALL)
                foreach (AXIS rod in IO.RODS)
                    rod.Zero();
        }
    }

    public class COACH : FB
    {
        public bool FWD_ACTION;
        public bool MID_ACTION;
        public bool DEF_ACTION;
        public bool GOL_ACTION;
        public bool FWD_FORM;
        public bool MID_FORM;
        public bool DEF_FORM;
        public bool GOL_FORM;
        public double X_BALL_POS;
        public double Y_BALL_POS;

        public void __Process()
        {
            this.X_BALL_POS = IO.X_BALL;
            this.Y_BALL_POS = IO.Y_BALL;
            // Formations cascade forward: a goalkeeper action raises the defence, and an action or
            // a raised rod further back raises each rod in front of it. For example, DEF_ACTION
            // true and GOL_ACTION false give DEF_FORM false and both MID_FORM and FWD_FORM true.
            this.DEF_FORM = this.GOL_ACTION;
            this.MID_FORM = this.DEF_FORM || this.DEF_ACTION;
            this.FWD_FORM = this.MID_FORM || this.MID_ACTION;
        }
    }

    public class TWO_MAN_DEF : FB
    {
        public double X_VALUE;
        public double Y_VALUE;
        public double DEF_POS;
        public double GOL_POS;

        public void __Process()
        {
            // Math.Max keeps the divisor at least 230 (80 for the goal), so while X_VALUE is at or
            // below that the result is Y_VALUE itself. Beyond it the position is pulled toward 300
            // (400). For example, X 460 and Y 100 give 300 + (−200)·230/460 = 200.
            this.DEF_POS = 300 + (this.Y_VALUE - 300) * 230 / Math.Max(this.X_VALUE, 230);
            this.GOL_POS = 400 + (this.Y_VALUE - 400) * 80 / Math.Max(this.X_VALUE, 80);
        }
    }

    public class ROD : FB
    {
        public double X_POS;
        public double Y_POS;

        /// <summary>
        /// Raising wins over kicking. Otherwise the rod kicks when X_POS is within 30 of rodX, for
        /// example 520 against 530. The angle becomes 90 when raised, −45 when kicking and 0
        /// otherwise, and only the kick flag is returned.
        /// </summary>
        public bool PLAY(AXIS rod, double rodX, bool raised)
        {
            bool kick = !raised && Math.Abs(this.X_POS - rodX) <= 30;
            rod.Move(this.Y_POS, raised ? 90 : kick ? -45 : 0);
            return kick;
        }
    }

    public class FWD : ROD
    {
        public bool FWD_FORM;
        public bool FWD_ACTION;

        public void __Process()
        {
            // The constants 830, 530, 230 and 80 in these subclasses are the X coordinates that
            // each rod checks the ball against.
            this.FWD_ACTION = this.PLAY(IO.FWD, 830, this.FWD_FORM);
        }
    }

    public class MIDD : ROD
    {
        public bool MID_FORM;
        public bool MID_ACTION;

        public void __Process()
        {
            this.MID_ACTION = this.PLAY(IO.MID, 530, this.MID_FORM);
        }
    }

    public class DEF : ROD
    {
        public bool DEF_FORM;
        public bool DEF_ACTION;

        public void __Process()
        {
            this.DEF_ACTION = this.PLAY(IO.DEF, 230, this.DEF_FORM);
        }
    }

    public class GOL : ROD
    {
        public bool GOL_FORM;
        public bool GOL_ACTION;

        public void __Process()
        {
            this.GOL_ACTION = this.PLAY(IO.GOL, 80, this.GOL_FORM);
        }
    }
}
