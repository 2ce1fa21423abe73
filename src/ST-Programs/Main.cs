/*
 * Runs one cycle of a program by feeding inputs into a set of function blocks and passing their
 * outputs between them. __Init, __RInit and rctor forward to each block in one fixed order.
 * __Process passes on the ENABLE_ALL, HOME_ALL and ZERO_ALL commands and copies the per-rod status
 * and error flags back out. COACH sets formations and a ball position, TWO_MAN_DEF turns that
 * position into Y targets for DEF and GOL, and each rod's action flows back into COACH.
 */
using System.Iec61131Lib;

namespace ProConOS_eCLR
{

    [PROGRAM]
    public class Main
    {
        [FUNCTION_BLOCK()]
        public HOME_RODS HOME_RODS = null;
        [FUNCTION_BLOCK()]
        public ENABLE_RODS ENABLE_RODS = null;
        public bool FWD_ERROR = false;
        public bool FWD_STAT = false;
        public bool MID_ERROR = false;
        public bool MID_STAT = false;
        public bool HOME_ALL = false;
        public bool ZERO_ALL = false;
        public bool ENABLE_ALL = false;
        [FUNCTION_BLOCK()]
        public ZERO_RODS ZERO_RODS = null;
        public bool GOL_ERROR = false;
        public bool GOL_STAT = false;
        public bool DEF_ERROR = false;
        public bool DEF_STAT = false;
        [FUNCTION_BLOCK()]
        public COACH COACH = null;
        [FUNCTION_BLOCK()]
        public FWD FWD = null;
        [FUNCTION_BLOCK()]
        public MIDD MID = null;
        [FUNCTION_BLOCK()]
        public DEF DEF = null;
        [FUNCTION_BLOCK()]
        public GOL GOL = null;
        [FUNCTION_BLOCK()]
        public TWO_MAN_DEF TWO_MAN_DEF = null;
        public __CSS __css;
        /// <summary>
        /// __temp_1 and __temp_2 hold the ball X and Y read once from COACH, so one read can be
        /// handed to several blocks within a single __Process call.
        /// </summary>
        public double __temp_1;
        public double __temp_2;

        /// <summary>
        /// Every block field starts null, so each must be assigned before __Init, __RInit or rctor
        /// runs, or the first call throws NullReferenceException.
        /// </summary>
        public void __Init()
        {
            this.HOME_RODS.__Init();
            this.ENABLE_RODS.__Init();
            this.ZERO_RODS.__Init();
            this.COACH.__Init();
            this.FWD.__Init();
            this.MID.__Init();
            this.DEF.__Init();
            this.GOL.__Init();
            this.TWO_MAN_DEF.__Init();
        }

        public void __RInit()
        {
            this.HOME_RODS.__RInit();
            this.ENABLE_RODS.__RInit();
            this.ZERO_RODS.__RInit();
            this.COACH.__RInit();
            this.FWD.__RInit();
            this.MID.__RInit();
            this.DEF.__RInit();
            this.GOL.__RInit();
            this.TWO_MAN_DEF.__RInit();
        }

        public void rctor()
        {
            this.HOME_RODS.rctor();
            this.ENABLE_RODS.rctor();
            this.ZERO_RODS.rctor();
            this.COACH.rctor();
            this.FWD.rctor();
            this.MID.rctor();
            this.DEF.rctor();
            this.GOL.rctor();
            this.TWO_MAN_DEF.rctor();
        }

        public void __Process()
        {
            this.ENABLE_RODS.ENABLE_ALL = this.ENABLE_ALL;
            this.ENABLE_RODS.__Process();
            // The flags are copied right after ENABLE_RODS runs, so they reflect the ENABLE_ALL
            // value passed in this same call.
            this.FWD_STAT = this.ENABLE_RODS.FWD_STAT;
            this.FWD_ERROR = this.ENABLE_RODS.FWD_ERROR;
            this.MID_STAT = this.ENABLE_RODS.MID_STAT;
            this.MID_ERROR = this.ENABLE_RODS.MID_ERROR;
            this.DEF_STAT = this.ENABLE_RODS.DEF_STAT;
            this.DEF_ERROR = this.ENABLE_RODS.DEF_ERROR;
            this.GOL_STAT = this.ENABLE_RODS.GOL_STAT;
            this.GOL_ERROR = this.ENABLE_RODS.GOL_ERROR;
            this.HOME_RODS.HOME_ALL = this.HOME_ALL;
            this.HOME_RODS.__Process();
            this.ZERO_RODS.ZERO_ALL = this.ZERO_ALL;
            this.ZERO_RODS.__Process();
            // COACH runs before the rod actions are written to it at the end of this method, so it
            // always works from the actions of the previous __Process call.
            this.COACH.__Process();
            this.FWD.FWD_FORM = this.COACH.FWD_FORM;
            this.MID.MID_FORM = this.COACH.MID_FORM;
            this.DEF.DEF_FORM = this.COACH.DEF_FORM;
            this.GOL.GOL_FORM = this.COACH.GOL_FORM;
            __temp_1 = this.COACH.X_BALL_POS;
            this.TWO_MAN_DEF.X_VALUE = __temp_1;
            this.FWD.X_POS = __temp_1;
            this.MID.X_POS = __temp_1;
            this.DEF.X_POS = __temp_1;
            this.GOL.X_POS = __temp_1;
            __temp_2 = this.COACH.Y_BALL_POS;
            // MID and FWD get the raw ball Y, while DEF and GOL take theirs from TWO_MAN_DEF, so
            // TWO_MAN_DEF must run before GOL and DEF.
            this.MID.Y_POS = __temp_2;
            this.TWO_MAN_DEF.Y_VALUE = __temp_2;
            this.FWD.Y_POS = __temp_2;
            this.TWO_MAN_DEF.__Process();
            this.DEF.Y_POS = this.TWO_MAN_DEF.DEF_POS;
            this.GOL.Y_POS = this.TWO_MAN_DEF.GOL_POS;
            this.GOL.__Process();
            this.COACH.GOL_ACTION = this.GOL.GOL_ACTION;
            this.DEF.__Process();
            this.COACH.DEF_ACTION = this.DEF.DEF_ACTION;
            this.MID.__Process();
            this.COACH.MID_ACTION = this.MID.MID_ACTION;
            this.FWD.__Process();
            this.COACH.FWD_ACTION = this.FWD.FWD_ACTION;
        }
    }
}
