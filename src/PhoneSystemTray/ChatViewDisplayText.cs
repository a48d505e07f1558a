/*
 * Supplies the fixed HTML that wraps the chat view. Header returns a stylesheet, a
 * click-forwarding script and an opened single-column table, and Footer closes that table and the
 * document. Any row markup must therefore go between the Header and Footer strings.
 */
namespace PhoneSystemTray
{
	/// <summary>
	/// Display text for the HTML view.
	/// </summary>
	class ChatViewDisplayText
	{
		#region Properties
		/// <summary>
		/// The script cancels the browser's default action for every left click and right click on
		/// the document. It passes each click to window.external.leftClicked or rightClicked,
		/// together with whatever save_current and save_link last stored. If neither function has
		/// been called, the host receives undefined values.
		/// </summary>
		internal static string Header()
		{
			// Row markup gets the incoming and outgoing colours, the hover highlight and the hand
			// cursor only by using the class names defined here: tbl_cont_inc/out,
			// tbl_mess_inc/out, tbl_mess_time, tbl_more, tbl_date and hype.
			var sb = @"<!DOCTYPE HTML PUBLIC "" -//W3C//DTD HTML 4.01 Transitional//EN"" ""http://www.w3.org/TR/html4/loose.dtd""> 
<html><head><style type=""text/css"">
html, body {
  margin:0;padding:0;border:0;outline:0;font-size:100%;
  vertical-align: baseline;
  background:transparent;
}
table {
  table-layout: fixed; 
  border:0px;
  border-collapse:collapse;
  background: red;
  font-family:'century gothic';
  font-size:12px
}

td {
  word-wrap: break-word;
}

tr.tbl_cont_inc { 
  background-color: white;
  color:rgb(251,49,106);
  font-size:12px;
  padding:2px;
  padding-left:10px;
}

tr.tbl_cont_out { 
  background-color: rgb(245,245,245);
  color:rgb(251,49,106);
  font-size:12px;
  padding:2px;
  padding-left:10px;
}

tr.tbl_more { 
  background-color: white; 
  text-align: center; 
  background: rgb(251,46,109);
  color:white; 
  text-align:right; 
}

tr.tbl_date { 
  background-color: white; 
  text-align: center; 
  color:rgb(153,153,153); 
}

table.tbl_mess_inc, tr.tbl_mess_inc {
  background-color: white;
  color:rgb(96,96,96);
}

td.tbl_mess_inc {
  padding:2px;
  padding-left:10px;
}

table.tbl_mess_out, tr.tbl_mess_out {
  background-color: rgb(245,245,245);
  color:rgb(96,96,96);
}

td.tbl_mess_out {
  padding:2px;
  padding-left:10px;
}

td.tbl_mess_time {
  font-size:8px;
  color:rgb(153,153,153);
  vertical-align:top;
  text-align:right;
  padding:4px;
  padding-right:10px
}

table.tbl_mess_inc:hover, table.tbl_mess_out:hover{
  background: rgb(220,220,220);
}

tr.tbl_more:hover{
  background: rgb(255,76,139);
  cursor:hand;
}

.hype {
  color:rgb(0,0,220);
  text-decoration:underline;
}
</style>

<script type=""text/javascript"">
if (document.addEventListener) {
    document.addEventListener('contextmenu', function(e) {
      window.external.rightClicked(current_mess, current_tag);
      e.preventDefault();
    }, false);
    document.addEventListener('click', function(e) {
      window.external.leftClicked(current_mess, current_tag);
      e.preventDefault();
    }, false);
} else {
    document.attachEvent('oncontextmenu', function() {
      window.external.rightClicked(current_mess, current_tag);
      window.event.returnValue = false;
    });
    document.attachEvent('onclick', function() {
      window.external.leftClicked(current_mess, current_tag);
      window.event.returnValue = false;
    });
}
var current_tag;
var current_mess;
function save_current(mess){
    current_mess = mess;
}
function save_link(tekst){
    current_tag = tekst;
}
</script>
<html><body>
<table width=""100%""><col>";
			// The returned text ends inside the open table, so Footer has to follow it.
			return sb;
		}

		internal static string Footer()
		{
			// Closes the table, body and html elements that Header leaves open.
			var sb = @"</table></body></html>";
			return sb;
		}
		#endregion
	}
}
