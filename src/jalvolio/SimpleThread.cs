/*
 * Compares one page's fetched source against the old source through ShowCode, then flags the
 * address in webcode when urlcode or imgcode hold unseen rows for it, and may play a sound.
 * WorkerMethod reads only the fields the constructor sets, so the constructor supplies everything
 * it needs.
 */
using System;
using System.Linq;


namespace jalvolio
{
    public class SimpleThread
    {
        private String jalvolio="";
        private String key = "";
        private String neglect="";
        private String strURL = "";
        private String oldLine = "";//旧代码
        private int urlid = 0;//URL地址ID


        //构造方法为成员赋值
        public SimpleThread(String instrURL, String inoldLine,int inurlid,String injalvolio,String inneglect,String inkey)
        {
            //关键词
            key = inkey;
            strURL = instrURL;
            oldLine = inoldLine;
            urlid = inurlid;
            jalvolio = injalvolio;
            neglect = inneglect;
        }


        //该方法为线程所做执行的操作
        public void WorkerMethod()

        {
            ShowCode sc = new ShowCode();

            //得到最新代码并与原来的对比后更新到数据库;
            String newLine = sc.GetPageSource(strURL);
            // A null source skips the comparison and every database check, so nothing is flagged
            // on this run.
            if (newLine != null)
            {

                sc.StrCompareurl(oldLine, newLine, strURL, urlid, jalvolio, neglect,key);

                // Any exception from the queries, parsing or sound playback ends the run silently;
                // a webcode update already issued stays in place.
                try {
                    // Counts rows still marked islook=0 for this urlid; the integer urlid is
                    // concatenated into the SQL text.
                    int noknowc = int.Parse(DataAccess.ExecuteScalar("select count(1) from urlcode where islook=0 and urlid=" + urlid));
                    int noknowi = int.Parse(DataAccess.ExecuteScalar("select count(1) from imgcode where islook=0 and urlid=" + urlid));

                    // One unseen row in either table, for example noknowc=0 and noknowi=2, is
                    // enough to mark the address.
                    if (noknowc > 0 || noknowi > 0) {
                        //将有更新的地址显示出来
                        DataAccess.ExecuteSQL("update webcode set upnew=true where id=" + urlid);
                        //isflash 为真时不声音提醒
                        bool isflash = bool.Parse(DataAccess.ExecuteScalar("select isflash from webcode where id=" + urlid));
                        //读取全局设置，是否声音提醒
                        bool isopensetup = bool.Parse(DataAccess.ExecuteScalar("select IsSopen from options where id=1"));
                        //检测是否打开树形体形，如果有此树形体存在则不提醒，因为用户可以直接看到

                        //遍历打开的窗体
                        bool isfindtree=true;
                        // Copies OpenForms into an ArrayList, and the loop runs over that copy.
                        System.Collections.ArrayList opens1 = new System.Collections.ArrayList(System.Windows.Forms.Application.OpenForms);
                        foreach (System.Windows.Forms.Form frm in opens1)
                        {
                            // A form named with the urlid text, such as "7" for urlid 7,
                            // suppresses the sound.
                            if (frm.Name == urlid.ToString())
                            {
                                isfindtree = false;
                                break;
                            }
                        }
                        // The sound plays only when no such form is open, isflash is false and the
                        // global IsSopen option is true.
                        if (isfindtree && !isflash && isopensetup){
                            //闹铃设置
                            System.Media.SoundPlayer player = new System.Media.SoundPlayer("msg.wav");
                            player.Play();
                        }
                    }
                }catch (Exception) {
                }
            }
        }

    }
}
