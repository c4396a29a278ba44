#pragma warning disable 1591
// Stands in for the resource ids that the Android build generates from Resources/ (as Xamarin
// projects keep it in the source).

namespace AlvaDex.Droid
{
	public partial class Resource
	{
		public partial class Animation
		{
			// aapt resource value: 0x7F010000
			public const int popup_hide = 2130771968;
			// aapt resource value: 0x7F010001
			public const int popup_hide_down = 2130771969;
			// aapt resource value: 0x7F010002
			public const int popup_show = 2130771970;
			// aapt resource value: 0x7F010003
			public const int popup_show_up = 2130771971;
		}
		public partial class Mipmap
		{
			// aapt resource value: 0x7F020000
			public const int checkbox_checked_blue = 2130837504;
			// aapt resource value: 0x7F020001
			public const int checkbox_checked_green = 2130837505;
			// aapt resource value: 0x7F020002
			public const int checkbox_checked_red = 2130837506;
			// aapt resource value: 0x7F020003
			public const int ic_launcher = 2130837507;
			// aapt resource value: 0x7F020004
			public const int libri = 2130837508;
			// aapt resource value: 0x7F020005
			public const int photo_placeholder = 2130837509;
		}
		public partial class Layout
		{
			// aapt resource value: 0x7F030000
			public const int ActivityLogin = 2130903040;
			// aapt resource value: 0x7F030001
			public const int Activity_Manuals = 2130903041;
			// aapt resource value: 0x7F030002
			public const int Activity_PDF = 2130903042;
			// aapt resource value: 0x7F030003
			public const int activity_domanda = 2130903043;
			// aapt resource value: 0x7F030004
			public const int activity_pdf_image = 2130903044;
			// aapt resource value: 0x7F030005
			public const int activity_pdf_list = 2130903045;
			// aapt resource value: 0x7F030006
			public const int activity_pdf_search = 2130903046;
			// aapt resource value: 0x7F030007
			public const int bookmark_item = 2130903047;
			// aapt resource value: 0x7F030008
			public const int dialog_bookmark = 2130903048;
			// aapt resource value: 0x7F030009
			public const int dialog_search = 2130903049;
			// aapt resource value: 0x7F03000A
			public const int fragment_manuals = 2130903050;
			// aapt resource value: 0x7F03000B
			public const int img_item = 2130903051;
			// aapt resource value: 0x7F03000C
			public const int index_item = 2130903052;
			// aapt resource value: 0x7F03000D
			public const int manuale_item = 2130903053;
			// aapt resource value: 0x7F03000E
			public const int risposta_item = 2130903054;
			// aapt resource value: 0x7F03000F
			public const int search_item = 2130903055;
		}
		public partial class Id
		{
			// aapt resource value: 0x7F040000
			public const int CheckChoiceRisposta = 2130968576;
			// aapt resource value: 0x7F040001
			public const int PDFtoolbar = 2130968577;
			// aapt resource value: 0x7F040002
			public const int action_bookmark = 2130968578;
			// aapt resource value: 0x7F040003
			public const int action_search = 2130968579;
			// aapt resource value: 0x7F040004
			public const int action_settings = 2130968580;
			// aapt resource value: 0x7F040005
			public const int btnAddBookmark = 2130968581;
			// aapt resource value: 0x7F040006
			public const int btnConferma = 2130968582;
			// aapt resource value: 0x7F040007
			public const int btnLogin = 2130968583;
			// aapt resource value: 0x7F040008
			public const int btnRemoveBookmark = 2130968584;
			// aapt resource value: 0x7F040009
			public const int btnSearch = 2130968585;
			// aapt resource value: 0x7F04000A
			public const int btnShowBookmarks = 2130968586;
			// aapt resource value: 0x7F04000B
			public const int container = 2130968587;
			// aapt resource value: 0x7F04000C
			public const int dialogEditText = 2130968588;
			// aapt resource value: 0x7F04000D
			public const int dialogOk = 2130968589;
			// aapt resource value: 0x7F04000E
			public const int dialogSubTitle = 2130968590;
			// aapt resource value: 0x7F04000F
			public const int dialogTitle = 2130968591;
			// aapt resource value: 0x7F040010
			public const int email = 2130968592;
			// aapt resource value: 0x7F040011
			public const int etSearch = 2130968593;
			// aapt resource value: 0x7F040012
			public const int image_bookmark = 2130968594;
			// aapt resource value: 0x7F040013
			public const int ivCheckBoxRisp = 2130968595;
			// aapt resource value: 0x7F040014
			public const int ivImage = 2130968596;
			// aapt resource value: 0x7F040015
			public const int ivImmAcquistato = 2130968597;
			// aapt resource value: 0x7F040016
			public const int ivProduct = 2130968598;
			// aapt resource value: 0x7F040017
			public const int listToolbar = 2130968599;
			// aapt resource value: 0x7F040018
			public const int password = 2130968600;
			// aapt resource value: 0x7F040019
			public const int pdfImageIndice = 2130968601;
			// aapt resource value: 0x7F04001A
			public const int pdfTextSeekBar = 2130968602;
			// aapt resource value: 0x7F04001B
			public const int pdfimageView = 2130968603;
			// aapt resource value: 0x7F04001C
			public const int pdfseekBar = 2130968604;
			// aapt resource value: 0x7F04001D
			public const int progressBar = 2130968605;
			// aapt resource value: 0x7F04001E
			public const int recyclerImmagini = 2130968606;
			// aapt resource value: 0x7F04001F
			public const int recyclerList = 2130968607;
			// aapt resource value: 0x7F040020
			public const int recyclerManuali = 2130968608;
			// aapt resource value: 0x7F040021
			public const int recyclerRisposte = 2130968609;
			// aapt resource value: 0x7F040022
			public const int tabs = 2130968610;
			// aapt resource value: 0x7F040023
			public const int toolbar = 2130968611;
			// aapt resource value: 0x7F040024
			public const int tvAcquistato = 2130968612;
			// aapt resource value: 0x7F040025
			public const int tvAnno = 2130968613;
			// aapt resource value: 0x7F040026
			public const int tvCheckBoxRisp = 2130968614;
			// aapt resource value: 0x7F040027
			public const int tvDomanda = 2130968615;
			// aapt resource value: 0x7F040028
			public const int tvEmpty = 2130968616;
			// aapt resource value: 0x7F040029
			public const int tvManualeName = 2130968617;
			// aapt resource value: 0x7F04002A
			public const int tvMateria = 2130968618;
			// aapt resource value: 0x7F04002B
			public const int tvNumeroDomanda = 2130968619;
			// aapt resource value: 0x7F04002C
			public const int tvPagine = 2130968620;
			// aapt resource value: 0x7F04002D
			public const int tvSearchDescription = 2130968621;
			// aapt resource value: 0x7F04002E
			public const int tvSearchOccurrences = 2130968622;
			// aapt resource value: 0x7F04002F
			public const int tvSearchPage = 2130968623;
			// aapt resource value: 0x7F040030
			public const int tvbookmarkdata = 2130968624;
			// aapt resource value: 0x7F040031
			public const int tvbookmarkdescription = 2130968625;
			// aapt resource value: 0x7F040032
			public const int tvbookmarkpage = 2130968626;
			// aapt resource value: 0x7F040033
			public const int tvchapter = 2130968627;
			// aapt resource value: 0x7F040034
			public const int tvdescription = 2130968628;
			// aapt resource value: 0x7F040035
			public const int tvindexpage = 2130968629;
		}
		public partial class Menu
		{
			// aapt resource value: 0x7F050000
			public const int menu_home = 2131034112;
			// aapt resource value: 0x7F050001
			public const int menu_pdfimage = 2131034113;
		}
	}
}
