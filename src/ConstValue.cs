namespace yys.Tools
{
    public class ConstValue
    {
        //NGUI 的颜色
        public const string strColor_yellow = "[ffff00]";
        public const string strColor_red = "[ff0000]";

        /// <summary>
        /// 装备界面从哪里打开: 1 选人界面, 2 3 关卡里 (离开时销毁), 其它 主界面
        /// </summary>
        public static int iZhuangBeiState = 0;

        /// <summary>
        /// 选人界面从哪里打开: 4 5 6 装备界面 (跟着 iZhuangBeiState)
        /// </summary>
        public static int iSelectRoleState = 0;
    }
}
