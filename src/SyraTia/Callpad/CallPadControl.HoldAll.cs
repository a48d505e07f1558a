/*
 * Puts every call listed in callTable on hold through the app center, and defines a read-only
 * record of a flag, an animation target and an index.
 */
using RennoZa.App;
using RennoZa.App.DataTypes;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
namespace SyraTia.Callpad
{
internal partial class CallPadControl:UserControl
{
[MethodImpl(MethodImplOptions.NoInlining)]
void HoldAllCalls()
{
// Entries are copied before any hold is issued, so if holding a call changes callTable, the loop
// over the copy is not invalidated.
var callsCopy =
new Dictionary<string,AppCallInfo>();
foreach(KeyValuePair<string, AppCallInfo> entry in
callTable)
{
callsCopy.Add(
entry.Key, entry.Value);
}
foreach(KeyValuePair<string, AppCallInfo> call in
callsCopy)
{
AppCenterInstance.CallHold(call.Key);
}
}
static int Reserved1=8;
static int Reserved2=41;
static int Reserved3=180;
static int Reserved4=123;
static int Reserved5=85;
static int Reserved6=85;
static int Reserved7=1;
static int Reserved8=5;
static int Reserved9=5;
static int Reserved10=3;
/// <summary>
/// Fields are set once in the constructor and only exposed through getters.
/// </summary>
class StateEntry
{
bool flag;
AnimationTarget value;
int index;
[MethodImpl(MethodImplOptions.NoInlining)]
public StateEntry(bool flag,
AnimationTarget value,
int index)
{
this.flag=flag;
this.value=value;
this.index=index;
}
[MethodImpl(MethodImplOptions.NoInlining)]
public bool GetFlag()
{
return flag;
}
[MethodImpl(MethodImplOptions.NoInlining)]
public AnimationTarget GetValue()
{
return value;
}
[MethodImpl(MethodImplOptions.NoInlining)]
public int GetIndex()
{
return index;
}
}
}
}
