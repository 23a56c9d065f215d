/*
 * Holds short identifiers whose names follow menu-style paths such as FILE_NEW_GROUP. Values are
 * grouped in blocks: a top-level name takes the block's first value, and its sub-entries follow.
 * Nested entries come right after their parent, as FILE_NEW 2 is followed by its items 3 to 6. No
 * two constants share a value.
 */
namespace i_Fetch
{
	public class ID
	{
		
		/// <summary>
		/// Const values are compiled into every place that uses them, so a changed value reaches
		/// other code only when that code is rebuilt. A new constant needs a value not yet taken,
		/// or two names would compare equal.
		/// </summary>
		public const short FILE = 1;
		public const short FILE_NEW = 2;
		public const short FILE_NEW_GROUP = 3;
		public const short FILE_NEW_CHANNEL = 4;
		public const short FILE_NEW_WATCH = 5;
		public const short FILE_NEW_ARCHIVE = 6;
		public const short FILE_IMPORTOPML = 7;
		public const short FILE_EXPORTGROUPOPML = 8;
		public const short FILE_EXPORALLGROUPOPML = 9;
		public const short FILE_EXIT = 10;
		public const short FILE_SAVEHTML = 11;
		public const short FILE_EXPORTRSS = 12;
		public const short FILE_IMPORTACCESS = 13;

		/// <summary>
		/// EDIT runs through 40, so VIEW begins at 41 rather than 31.
		/// </summary>
		public const short EDIT = 21;
		public const short EDIT_MARKREADUNREAD = 22;
		public const short EDIT_MARKREADUNREAD_CHANNELREAD = 23;
		public const short EDIT_MARKREADUNREAD_CHANNELUNREAD = 24;
		public const short EDIT_MARKREADUNREAD_TOGGLEARTICLE = 25;
		public const short EDIT_TOGGLEFLAG = 26;
		public const short EDIT_DELETE = 27;
		public const short EDIT_DELETE_GROUP = 28;
		public const short EDIT_DELETE_CHANNEL = 29;
		public const short EDIT_DELETE_ARTICLES = 30;
		public const short EDIT_DELETE_ALLARTICLES = 31;
		public const short EDIT_DELETE_WATCH = 32;
		public const short EDIT_DELETE_ARCHIVE = 33;
		public const short EDIT_RENAMEGROUP = 34;
		public const short EDIT_CHANNELPROP = 35;
		public const short EDIT_COPYCHANNELLINK = 36;
		public const short EDIT_COPYARTICLELINK = 37;
		public const short EDIT_COPYTOARCHIVE = 38;
		public const short EDIT_WATCHPROP = 39;
		public const short EDIT_ARCHIVEPROP = 40;

		public const short VIEW = 41;
		public const short VIEW_BROWSEPOS = 42;
		public const short VIEW_BROWSEPOS_MAX = 43;
		public const short VIEW_BROWSEPOS_HIDE = 44;
		public const short VIEW_BROWSEPOS_RIGHT = 45;
		public const short VIEW_BROWSEPOS_BOTTOM = 46;
		public const short VIEW_SHOWCHANNEL = 47;
		public const short VIEW_SHOWFILTER = 48;
		public const short VIEW_SHOWDES = 49;
		public const short VIEW_HIDEREAD = 50;
		public const short VIEW_HIDEUNFLAGGED = 51;
		public const short VIEW_COLUMNS = 52;
		public const short VIEW_COLUMNS_READ = 53;
		public const short VIEW_COLUMNS_PUBLISHED = 54;
		public const short VIEW_COLUMNS_FLAG = 55;
		public const short VIEW_COLUMNS_AUTHOR = 56;
		public const short VIEW_COLUMNS_SOURCE = 57;
		public const short VIEW_COLUMNS_CATEGORY = 58;
		public const short VIEW_COLLEXPAND = 59;

		public const short BROWSE = 61;
		public const short BROWSE_BACK = 62;
		public const short BROWSE_FORWARD = 63;
		public const short BROWSE_STOP = 64;
		public const short BROWSE_REFRESH = 65;
		public const short BROWSE_HOME = 66;
		public const short BROWSE_EXTERNAL = 67;

		/// <summary>
		/// TOOLS skips 75 and 76. TOOLS_AUTODISCOVERY_ITEM (86) follows TOOLS_LOG rather than
		/// TOOLS_AUTODISCOVERY (84), so related names do not always hold neighbouring values.
		/// </summary>
		public const short TOOLS = 71;
		public const short TOOLS_UPDATE = 72;
		public const short TOOLS_UPDATE_CHANNEL = 73;
		public const short TOOLS_UPDATE_GROUP = 74;
		public const short TOOLS_CLEANUP = 77;
		public const short TOOLS_OPTIONS = 78;
		public const short TOOLS_LANGUAGE = 79;
		public const short TOOLS_LANGUAGE_ENGLISH = 80;
		public const short TOOLS_LANGUAGE_DETUCH = 81;
		public const short TOOLS_EMAILARTICLE = 82;
		public const short TOOLS_ADDTOFILE = 83;
		public const short TOOLS_AUTODISCOVERY = 84;
		public const short TOOLS_LOG = 85;
		public const short TOOLS_AUTODISCOVERY_ITEM = 86;

		/// <summary>
		/// HELP ends at 96, leaving 97 to 100 free before the next block.
		/// </summary>
		public const short HELP = 91;
		public const short HELP_EVBETIX = 92;
		public const short HELP_ABOUT = 93;
		public const short HELP_FEEDBACK = 94;
		public const short HELP_IFETCH = 95;
		public const short HELP_ONLINE = 96;
	
		/// <summary>
		/// From 101 upward there is no top-level head; each value names a single item rather than a
		/// parent and its children.
		/// </summary>
		public const short GROUPBY = 101;
		public const short FILTER = 102;
		public const short CHANNEL = 103; 
		public const short GROUP = 104;
		public const short ALLGROUP = 105;
		public const short SAVESEARCH = 106;
		public const short FILTEROPTIONS = 107;
		public const short GOSEARCH = 108;
		public const short ALLWATCH = 109;
		public const short ALLARCHIVE = 110;

		/// <summary>
		/// This last block is sparse: 201, then 249 to 251.
		/// </summary>
		public const short GROUPBOX = 201;
		public const short ADDRESS_BAR = 249;
		public const short GOIE = 250;
		public const short COPYMOVECHANNEL = 251;
	}
}
