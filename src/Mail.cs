/*
 * Builds an in-memory lookup table of carriers grouped by initial letter. The constructor runs
 * InitMail once, which walks the letters A to Z. For each letter it stores either the dictionary
 * returned by a per-letter helper or a null placeholder. Each helper creates a fresh inner
 * dictionary that maps a display name to a lowercase code string. The finished table is exposed
 * through CompanyList and is never rebuilt after construction, so every Mail instance carries its
 * own table.
 */
using System.Collections.Generic;

namespace MailQuery.App_Code
{
    public class Mail
    {
        /// <summary>
        /// The outer key is an uppercase letter and the inner dictionary maps a display name to its
        /// code. After construction all 26 letters are present, but six of them (E, I, N, O, R, V)
        /// map to null rather than to an empty dictionary.
        /// </summary>
        private Dictionary<char, Dictionary<string, string>> _companyList;
        public Mail()
        {
            // The table has to be filled here, before any caller reads CompanyList, because that
            // property only returns the field and would otherwise hand back null.
            InitMail();
        }

        /// <summary>
        /// Returns the live field, not a copy, so a caller that adds or removes entries changes the
        /// table seen by every other reader of this instance. There is no setter, so the reference
        /// itself cannot be replaced from outside.
        /// </summary>
        public Dictionary<char, Dictionary<string, string>> CompanyList
        {
            get
            {
                return this._companyList;
            }
        }

        private void InitMail()
        {
            // The string lists each letter exactly once, which keeps the outer Add calls from
            // throwing ArgumentException for a repeated key. Listing a letter twice here would
            // make construction fail.
            string sz = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
            char[] itemArray = sz.ToCharArray();
            // A new dictionary is assigned on every call, so running InitMail again would replace
            // the table rather than add to it.
            _companyList = new Dictionary<char, Dictionary<string, string>>();
            foreach (char c in itemArray)
            {
                // Every character in sz has a matching case and there is no default branch. A
                // character added to sz without a case would be skipped silently, its key would be
                // missing, and an indexer lookup for it would throw KeyNotFoundException.
                switch (c)
                {
                    case 'A':
                        _companyList.Add('A', initA());
                        break;
                    case 'B':
                        _companyList.Add('B', initB());
                        break;
                    case 'C':
                        _companyList.Add('C', initC());
                        break;
                    case 'D':
                        _companyList.Add('D', initD());
                        break;
                    case 'E':
                        // initE returns null, so E ends up the same as the letters below that add
                        // null directly.
                        _companyList.Add('E', initE());
                        break;
                    case 'F':
                        _companyList.Add('F', initF());
                        break;
                    case 'G':
                        _companyList.Add('G', initG());
                        break;
                    case 'H':
                        _companyList.Add('H', initH());
                        break;
                    case 'I':
                        // Letters with no carriers store null instead of an empty dictionary. Code
                        // that enumerates the inner dictionaries must test for null first, or it
                        // throws NullReferenceException on these letters.
                        _companyList.Add('I', null);
                        break;
                    case 'J':
                        _companyList.Add('J', initJ());
                        break;
                    case 'K':
                        _companyList.Add('K', initK());
                        break;
                    case 'L':
                        _companyList.Add('L', initL());
                        break;
                    case 'M':
                        _companyList.Add('M', initM());
                        break;
                    case 'N':
                        _companyList.Add('N', null);
                        break;
                    case 'O':
                        _companyList.Add('O', null);
                        break;
                    case 'P':
                        _companyList.Add('P', initP());
                        break;
                    case 'Q':
                        _companyList.Add('Q', initQ());
                        break;
                    case 'R':
                        _companyList.Add('R', null);
                        break;
                    case 'S':
                        _companyList.Add('S', initS());
                        break;
                    case 'T':
                        _companyList.Add('T', initT());
                        break;
                    case 'U':
                        _companyList.Add('U', initU());
                        break;
                    case 'V':
                        _companyList.Add('V', null);
                        break;
                    case 'W':
                        _companyList.Add('W', initW());
                        break;
                    case 'X':
                        _companyList.Add('X', initX());
                        break;
                    case 'Y':
                        _companyList.Add('Y', initY());
                        break;
                    case 'Z':
                        _companyList.Add('Z', initZ());
                        break;
                    
                }
            }
        }


        /// <summary>
        /// Each letter helper builds a new dictionary. Display names must be unique within a helper
        /// because Add throws on duplicates.
        /// </summary>
        private Dictionary<string, string> initA()
        {
            // Keys use the default ordinal, case-sensitive string comparison, so a lookup by
            // display name must match the exact text, including case.
            Dictionary<string, string> comList = new Dictionary<string, string>();
            comList.Add("AAE全球专递", "aae");
            comList.Add("安捷快递", "anjiekuaidi");
            comList.Add("安信达快递", "anxindakuaixi");
            return comList;

        }

        private Dictionary<string, string> initB()
        {
            Dictionary<string, string> comList = new Dictionary<string, string>();
            comList.Add("百福东方", "baifudongfang");
            comList.Add("彪记快递", "biaojikuaidi");
            // Latin display names sit alongside Chinese ones in the same dictionary; nothing in
            // the code treats them differently.
            comList.Add("BHT", "bht");
            return comList;
        }

        private Dictionary<string, string> initC()
        {
            Dictionary<string, string> comList = new Dictionary<string, string>();
            comList.Add("希伊艾斯快递", "cces");
            comList.Add("中国东方", "coe");
            comList.Add("长宇物流", "changyuwuliu");

            return comList;
        }


        private Dictionary<string, string> initD()
        {
            Dictionary<string, string> comList = new Dictionary<string, string>();
            comList.Add("大田物流", "datianwuliu");
            comList.Add("德邦物流", "debangwuliu");
            comList.Add("DPEX", "dpex");
            comList.Add("DHL", "dhl");
            // D holds five entries. Any helper can take more, as long as each display name is new
            // within that helper.
            comList.Add("D速快递", "dsukuaidi");

            return comList;
        }

        private Dictionary<string, string> initE()
        {
            // Returning null instead of an empty dictionary makes E one of the six null letters in
            // CompanyList.
            return null;
        }


        private Dictionary<string, string> initF()
        {
            Dictionary<string, string> comList = new Dictionary<string, string>();
            // The display name and the code are separate columns that may hold the same text; only
            // the key has to be unique.
            comList.Add("fedex", "fedex");
            comList.Add("飞康达物流", "feikangda");
            comList.Add("凤凰快递", "fenghuangkuaidi");

            return comList;
        }

        private Dictionary<string, string> initG()
        {
            Dictionary<string, string> comList = new Dictionary<string, string>();
            comList.Add("港中能达物流", "ganzhongnengda");
            comList.Add("广东邮政物流", "guangdongyouzhengwuliu");
            comList.Add("GLS快递", "gls");

            return comList;
        }

        private Dictionary<string, string> initH()
        {
            Dictionary<string, string> comList = new Dictionary<string, string>();
            comList.Add("汇通快运", "huitongkuaidi");
            comList.Add("恒路物流", "hengluwuliu");
            comList.Add("华夏龙物流快递", "huaxialongwuliu");
            comList.Add("海外环球", "haiwaihuanqiu");

            return comList;
        }

        private Dictionary<string, string> initJ()
        {
            Dictionary<string, string> comList = new Dictionary<string, string>();
            comList.Add("京广速递", "jinguangsudikuaijian");
            comList.Add("急先达", "jixianda");
            comList.Add("佳吉物流", "jiajiwuliu");
            comList.Add("佳怡物流", "jiayiwuliu");

            return comList;
        }

        private Dictionary<string, string> initK()
        {
            Dictionary<string, string> comList = new Dictionary<string, string>();
            // K has a single entry, as do M, P and U. A one-entry dictionary is still a non-null
            // value, unlike the letters with no carriers.
            comList.Add("快捷速递", "kuaijiesudi");

            return comList;
        }

        private Dictionary<string, string> initL()
        {
            Dictionary<string, string> comList = new Dictionary<string, string>();
            comList.Add("联昊通物流", "lianhaowuliu");
            comList.Add("龙邦物流", "longbanwuliu");
            comList.Add("蓝镖快递", "lanbiaokuaidi");
            comList.Add("联邦快递", "lianbangkuaidi");

            return comList;
        }

        private Dictionary<string, string> initM()
        {
            Dictionary<string, string> comList = new Dictionary<string, string>();
            comList.Add("民航快递", "minghangkuaidi");

            return comList;
        }


        private Dictionary<string, string> initP()
        {
            Dictionary<string, string> comList = new Dictionary<string, string>();
            comList.Add("配思货运", "peisihuoyunkuaidi");

            return comList;
        }


        private Dictionary<string, string> initQ()
        {
            Dictionary<string, string> comList = new Dictionary<string, string>();
            comList.Add("全晨快递", "quanchenkuaidi");
            comList.Add("全际通物流", "quanjitong");
            comList.Add("全日通快递", "quanritongkuaidi");
            comList.Add("全一快递", "quanyikuaidi");

            return comList;
        }

        private Dictionary<string, string> initS()
        {
            Dictionary<string, string> comList = new Dictionary<string, string>();
            comList.Add("三态速递", "santaisudi");
            comList.Add("申通快递", "shentong");
            comList.Add("盛辉物流", "shenghuiwuliu");
            comList.Add("速尔物流", "suer");
            comList.Add("盛丰物流", "shengfengwuliu");
            comList.Add("上大物流", "shangda");

            return comList;
        }

        private Dictionary<string, string> initT()
        {
            Dictionary<string, string> comList = new Dictionary<string, string>();
            comList.Add("天地华宇", "tiandihuayu");
            comList.Add("天天快递", "tiantian");
            comList.Add("TNT", "tnt");
            
            return comList;
        }

        private Dictionary<string, string> initU()
        {
            Dictionary<string, string> comList = new Dictionary<string, string>();
            comList.Add("UPS", "ups");

            return comList;
        }

        private Dictionary<string, string> initW()
        {
            Dictionary<string, string> comList = new Dictionary<string, string>();
            comList.Add("万家物流", "wanjiawuliu");
            comList.Add("文捷航空速递", "wenjiesudi");
            comList.Add("伍圆速递", "wuyuansudi");
            comList.Add("万象物流", "wanxiangwuliu");
            return comList;
        }

        private Dictionary<string, string> initX()
        {
            Dictionary<string, string> comList = new Dictionary<string, string>();
            comList.Add("新邦物流", "xinbangwuliu");
            comList.Add("信丰物流", "xinfengwuliu");
            comList.Add("星晨急便", "xingchengjibian");
            comList.Add("鑫飞鸿物流快递", "xinhongyukuaidi");
            return comList;
        }

        private Dictionary<string, string> initY()
        {
            Dictionary<string, string> comList = new Dictionary<string, string>();
            // Y is the largest group, with twelve entries, and each display name must still be
            // unique within this one dictionary.
            comList.Add("亚风速递", "yafengsudi");
            comList.Add("一邦速递", "yibangwuliu");
            comList.Add("优速物流", "youshuwuliu");
            comList.Add("远成物流", "yuanchengwuliu");
            comList.Add("圆通速递", "yuantong");
            comList.Add("源伟丰快递", "yuanweifeng");
            comList.Add("元智捷诚快递", "yuanzhijiecheng");
            comList.Add("越丰物流", "yuefengwuliu");
            comList.Add("韵达快运", "yunda");
            comList.Add("源安达", "yuananda");
            comList.Add("原飞航物流", "yuanfeihangwuliu");
            comList.Add("运通快递", "yuntongkuaidi");
            return comList;
        }

        private Dictionary<string, string> initZ()
        {
            Dictionary<string, string> comList = new Dictionary<string, string>();
            // Z is the last letter InitMail walks, so this is the final helper called during
            // construction.
            comList.Add("宅急送", "zhaijisong");
            comList.Add("中铁快运", "zhongtiewuliu");
            comList.Add("中通速递", "zhongtong");
            comList.Add("中邮物流", "zhongyouwuliu");
            return comList;

        }

        

        

        

    }
}
