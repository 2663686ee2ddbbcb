/*
 * Checks the courier catalogue returned by MailManager.ShowCompany: its keys run A to Z, some
 * letters hold a null group instead of couriers, display names map to short codes, and no code is
 * used by two couriers.
 */
using System.Collections.Generic;
using System.Linq;
using MailQuery.App_Code;
using Xunit;

namespace MailQuery.Tests
{
    public class CatalogueTests
    {
        [Fact]
        public void ShowCompanyGroupsCouriersByLetter()
        {
            Dictionary<char, Dictionary<string, string>> list = new MailManager().ShowCompany();

            Assert.Equal("ABCDEFGHIJKLMNOPQRSTUVWXYZ", new string(list.Keys.ToArray()));
            // Only letters with a null group are kept, in key order, so this proves exactly E, I,
            // N, O, R and V are empty.
            Assert.Equal("EINORV", new string(list.Where(p => p.Value == null).Select(p => p.Key).ToArray()));
            Assert.Equal("yuantong", list['Y']["圆通速递"]);
            Assert.Equal("biaojikuaidi", list['B']["彪记快递"]);
            Assert.Equal("aae", list['A']["AAE全球专递"]);
        }

        [Fact]
        public void EachCodeBelongsToOneCourier()
        {
            // Null groups are dropped first because SelectMany over a null group would throw.
            IEnumerable<string> codes = new MailManager().ShowCompany().Values.Where(g => g != null).SelectMany(g => g.Values);

            // Any code seen more than once forms a group of two or more, so an empty result means
            // every code is unique.
            Assert.Empty(codes.GroupBy(c => c).Where(g => g.Count() > 1).Select(g => g.Key));
        }
    }
}
