namespace jalvolio
{
    /// <summary>
    /// The Concern dialog for the page's neglect rule: new links whose address holds it are left out.
    /// </summary>
    public class Neglect : Concern
    {
        public Neglect()
        {
            rule = "neglect";
            this.Text = "忽视规则";
            this.Tip_LB.Text = "不显示含有以下关键字符的信息";
        }
    }
}
