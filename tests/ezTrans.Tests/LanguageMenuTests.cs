/*
 * Checks the shared ribbon language logic on galleries built here rather than by a host. The
 * constructor resets the settings, then passes these fields by ref to SetAddinInfo under the
 * MSWord section. The tests then call static ezTransRibbonCommon methods and read each gallery's
 * Tag and SelectedItem. xUnit builds a new instance per test, so each test gets new galleries and
 * fresh settings.
 */
using Microsoft.Office.Tools.Ribbon;
using Xunit;

namespace ezTrans.Tests
{
    /// <summary>ezTransRibbonCommon driving real galleries, as the Word ribbon registers them.</summary>
    public class LanguageMenuTests
    {
        /// <summary>
        /// Item order matters: the source lists ENG first and the target KOR first, and the
        /// pair-removal test reads them back by index.
        /// </summary>
        RibbonGallery m_src = Gallery("mnuSrcLang", "ENG", "CHN", "JPN", "KOR");
        RibbonGallery m_trg = Gallery("mnuTrgLang", "KOR", "ENG", "CHN", "JPN");
        RibbonGallery m_type = Gallery("mnuLangType", "WrittenLang", "SpokenLang");

        public LanguageMenuTests()
        {
            TestEnv.FreshSettings();
            // These controls are never inspected but are still passed, since SetAddinInfo takes
            // every control by ref.
            RibbonButton btnToggle = new RibbonButton(), btnTranslate = new RibbonButton(), btnWhole = new RibbonButton();
            RibbonGallery mnuTrnType = Gallery("mnuTrnType", "TrnOverwrite", "TrnOrgNTrn"), mnuOption = new RibbonGallery();
            ezTransRibbonCommon.SetAddinInfo("MSWord", ref m_src, ref btnToggle, ref m_trg, ref btnTranslate, ref mnuTrnType, ref btnWhole, ref m_type, ref mnuOption);
        }

        static RibbonGallery Gallery(string a_strName, params string[] a_aryTags)
        {
            var gallery = new RibbonGallery { Name = a_strName };
            foreach (string strTag in a_aryTags)
            {
                // Three-letter language tags get flag image ids, e.g. JPN gives FlagJPN32; longer
                // tags such as SpokenLang give SpokenLang32.
                string strImage = strTag.Length == 3 ? "Flag" + strTag + "32" : strTag + "32";
                gallery.Items.Add(new RibbonDropDownItem { Tag = strTag, Label = strTag, OfficeImageId = strImage });
            }
            return gallery;
        }

        static RibbonDropDownItem Item(RibbonGallery a_gallery, string a_strTag)
        {
            foreach (var item in a_gallery.Items)
                if ((string)item.Tag == a_strTag) return item;
            // Null when no item carries the tag.
            return null;
        }

        [Fact]
        public void SavedChoicesAreRestoredAndDefaultsApplyWithoutThem()
        {
            ezTransRibbonCommon.SetMenuStateWithEnvInfo();
            // With nothing saved, the pair defaults to KOR to ENG under the culture the comment
            // names.
            Assert.Equal("KOR", m_src.Tag);                 // culture default outside ko/ja/zh
            Assert.Equal("ENG", m_trg.Tag);

            // Saved tags override that default and also set each gallery's selected item, and for
            // the source its image.
            IniFile.WriteEnvInfoToIniFile("MSWord", "SrcLangTag", "JPN");
            IniFile.WriteEnvInfoToIniFile("MSWord", "TgtLangTag", "KOR");
            IniFile.WriteEnvInfoToIniFile("MSWord", "LangTypeTag", "SpokenLang");
            ezTransRibbonCommon.SetMenuStateWithEnvInfo();
            Assert.Equal("JPN", m_src.SelectedItem.Tag);
            Assert.Equal("JPN", m_src.Tag);
            Assert.NotNull(m_src.Image);
            Assert.Equal("KOR", m_trg.SelectedItem.Tag);
            Assert.Equal("SpokenLang", m_type.SelectedItem.Tag);
        }

        [Fact]
        public void OneSideStaysKorean()
        {
            ezTransRibbonCommon.SetMenuStateWithEnvInfo();     // KOR -> ENG
            m_src.PerformClick(Item(m_src, "JPN"));
            // JPN to ENG has no Korean side, so the mode change sets the target to KOR. The second
            // half picks KOR on both sides, and the target moves to ENG.
            ezTransRibbonCommon.OnmnuLangModeChanged(true);
            Assert.Equal("JPN", m_src.Tag);
            Assert.Equal("KOR", m_trg.SelectedItem.Tag);      // neither Korean: target becomes Korean

            m_trg.PerformClick(Item(m_trg, "KOR"));
            m_src.PerformClick(Item(m_src, "KOR"));
            ezTransRibbonCommon.OnmnuLangModeChanged(true);
            Assert.Equal("KOR", m_src.Tag);
            Assert.Equal("ENG", m_trg.SelectedItem.Tag);      // both Korean: target leaves Korean
        }

        [Fact]
        public void ToggleSwapsTheLanguages()
        {
            ezTransRibbonCommon.SetMenuStateWithEnvInfo();     // KOR -> ENG
            // Swapping exchanges both the Tags and the selected items of the two galleries.
            ezTransRibbonCommon.OnToggleClicked();
            Assert.Equal("ENG", m_src.Tag);
            Assert.Equal("KOR", m_trg.Tag);
            Assert.Equal("ENG", m_src.SelectedItem.Tag);
        }

        [Fact]
        public void PairsTheAccountLacksAreRemoved()
        {
            // With only English and Korean pairs, every other language is removed from both
            // galleries in their original order, and the tags fall back to ENG and KOR.
            ezTransRibbonCommon.enableLanguage("en_ko|ko_en");
            Assert.Equal(new object[] { "ENG", "KOR" }, new[] { m_src.Items[0].Tag, m_src.Items[1].Tag });
            Assert.Equal(2, m_src.Items.Count);
            Assert.Equal(new object[] { "KOR", "ENG" }, new[] { m_trg.Items[0].Tag, m_trg.Items[1].Tag });
            Assert.Equal(2, m_trg.Items.Count);
            Assert.Equal("ENG", m_src.Tag);
            Assert.Equal("KOR", m_trg.Tag);
        }

        [Fact]
        public void SaveWritesTheChoicesAndClearsTheToken()
        {
            // A token is stored first so the save can be seen to clear it while writing both
            // gallery choices to MSWord.
            IniFile.WriteEnvInfoToIniFile("MSOffice", "AuthToken", "abc");
            m_src.PerformClick(Item(m_src, "CHN"));
            m_trg.PerformClick(Item(m_trg, "KOR"));
            ezTransRibbonCommon.SaveEnvInfo();
            Assert.Equal("CHN", IniFile.ReadEnvInfoFromIniFile("MSWord", "SrcLangTag"));
            Assert.Equal("KOR", IniFile.ReadEnvInfoFromIniFile("MSWord", "TgtLangTag"));
            Assert.Equal("", IniFile.ReadEnvInfoFromIniFile("MSOffice", "AuthToken"));
        }
    }
}
