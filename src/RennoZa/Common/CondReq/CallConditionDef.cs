namespace RennoZa.Common.CondReq
{
        #region Using Directives


    using Common.DaysOff;
    using Common;



    #endregion
    public class CallConditionDef
    {



        public EnumCallConditionType condType;
        public bool processed;
        public bool isExclusive;
        public string call_id;

        public EnumCallConditionAction nextAction;


        public string par1s;
        public bool par1b;
        public int par1i;

        public string par2s;
        public bool par2b;
        public int par2i;

        public string par3s;
        public bool par3b;
        public int par3i;

        public CallConditionDef()
        {
        }
    };

}
