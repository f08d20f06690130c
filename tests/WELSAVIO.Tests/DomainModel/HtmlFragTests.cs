using System.Collections.Generic;
using System.IO;
using SYNETOR.QB.DomainModel;
using SYNETOR.QB.DomainModel.Entity;
using Xunit;

namespace WELSAVIO.Tests.DomainModel
{
    /// <summary>J21: HTML fragments of a sub-item and of a page layout through the Razor engine and its views.</summary>
    public class HtmlFragTests
    {
        private static string Render(SubItem subItem, string itemSid, int startSnSeq)
        {
            subItem.Owner = new Item { Sid = itemSid };
            using (var reader = new StreamReader(subItem.ConcreteSubItem.CreateHtmlFrag(startSnSeq)))
            {
                return reader.ReadToEnd();
            }
        }

        [Fact]
        public void ChoiceSubItem_RendersItsContentAndOptions()
        {
            var subItem = Newtonsoft.Json.JsonConvert.DeserializeObject<SubItem>(
                "{'Sid':'S1','SubItemType':11,'Data':{'Content':'<p>Pick one</p>'}," +
                "'Interaction':[{'Sid':'I1','Seq':1,'InteractionType':1,'Data':{'OptionList':[{'Sid':'O1','Content':'<b>yes</b>'},{'Sid':'O2','Content':'no'}]}}]}");
            var html = Render(subItem, "IT1", 3);

            Assert.Contains("id=\"S1\"", html);
            Assert.Contains("<span class=\"sn\">3.</span> <p>Pick one</p>", html);
            Assert.Contains("<li class=\"option\" id=\"O1\"><span class=\"option-label\">A.</span> <b>yes</b></li>", html);
            Assert.Contains("<li class=\"option\" id=\"O2\"><span class=\"option-label\">B.</span> no</li>", html);
        }

        [Fact]
        public void FreeStyleSubItem_ReplacesEachInteractionNodeWithItsView()
        {
            var subItem = Newtonsoft.Json.JsonConvert.DeserializeObject<SubItem>(
                "{'Sid':'S2','SubItemType':21,'Data':{'Content':'<p>A <input id=\"I1\"/> B <select id=\"I2\"></select> C <textarea id=\"I3\"></textarea></p>'}," +
                "'Interaction':[{'Sid':'I1','Seq':1,'InteractionType':2,'Data':{'ViewType':11}}," +
                "{'Sid':'I2','Seq':2,'InteractionType':1,'Data':{'OptionList':[{'Sid':'O1','Content':'yes'}]}}," +
                "{'Sid':'I3','Seq':3,'InteractionType':2,'Data':{'ViewType':99}}]}");
            var html = Render(subItem, "IT2", 5);

            Assert.Contains("id=\"S2\" data-item-sid=\"IT2\"", html);
            Assert.Contains("<span class=\"sn\">5.</span><input type=\"text\" class=\"reply\" id=\"I1\"", html);
            Assert.Contains("<span class=\"sn\">6.</span><select class=\"reply\" id=\"I2\">", html);
            Assert.Contains("<option value=\"O1\">yes</option>", html);
            Assert.Contains("<span class=\"sn\">7.</span><textarea class=\"reply\" id=\"I3\"></textarea>", html);
        }

        [Fact]
        public void PageLayout_PlacesEachZoneFragment()
        {
            var layout = new PageLayout
            {
                Sid = "L1",
                TemplateType = 2,
                TPWidth = 800,
                Zones = new List<PageLayout.Zone>
                {
                    new PageLayout.Zone { BindType = LayoutBindType.Introduction, BindSeq = new List<int> { 1 } },
                    new PageLayout.Zone { BindType = LayoutBindType.Item, BindSeq = new List<int> { 1, 2 } }
                }
            };

            var html = layout.CreateHtmlFrag(null, i => "<p>zone " + i + "</p>");

            Assert.Contains("id=\"L1\" style=\"width:800px\"", html);
            Assert.Contains("<td class=\"zone\" data-bind-type=\"Introduction\"><p>zone 0</p></td>", html);
            Assert.Contains("<td class=\"zone\" data-bind-type=\"Item\"><p>zone 1</p></td>", html);
        }
    }
}
