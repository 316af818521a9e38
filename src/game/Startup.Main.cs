using System;
using PABCSystem;

namespace game {

public partial class Startup {

public static void Initialize() {
// Setting the flag before the module initializers run makes any later or nested call to Initialize
// return at once, so the setup below runs a single time.
if (!IsInitialized) {
IsInitialized = true;
PABCSystem.PABCSystem.IsConsoleApplication = true;
// The locale entries are added before the three module initializers run, and those initializers
// run in the order written.
PABCSystem.PABCSystem.__CONFIG__.Add("locale", "ru");PABCSystem.PABCSystem.__CONFIG__.Add("full_locale", "ru-RU");PABCSystem_implementation______.PABCSystem_implementation______.__InitModule__();__RunMode_implementation______.__RunMode_implementation______.__InitModule__();CRT_implementation______.CRT_implementation______.__InitModule__();
}
}

public static void Main() {
// Setup has to come before ResetState, and the state has to be reset before the game loop starts.
Initialize();ResetState();RunGame();
}

public static void ResetState() {
chat = "";
// The slot collection is created only on the first reset, but save.Init runs on every reset.
if ((object)savefile == null)savefile = new SaveSlotCollection();save.Init();
}
}

public class EntryAttribute : System.Attribute {
}
} namespace PABCSystem {
public interface IOSystem{
int peek();
char read_symbol();
void read(ref int x);
void read(ref double x);
void read(ref char x);
void read(ref string x);
void read(ref byte x);
void read(ref sbyte x);
void read(ref short x);
void read(ref ushort x);
void read(ref uint x);
void read(ref long x);
void read(ref ulong x);
void read(ref float x);
void read(ref bool x);
void readln();
void write(object obj);
unsafe void write(void* p);
void writeln();
}
} namespace game {
public sealed partial class SaveSlotCollection : System.Collections.IEnumerable, System.Collections.Generic.IEnumerable<PABCSystem.TypedFile> {
public PABCSystem.TypedFile[] NullBasedArray;
/// <summary>
/// The constructor fills all four slots with a new TypedFile for Tsaves, so no slot starts out
/// null.
/// </summary>
public SaveSlotCollection() {NullBasedArray = new PABCSystem.TypedFile[4];{
int i = 0;
while (i<4)
{
this.NullBasedArray[i] = new PABCSystem.TypedFile(typeof(Tsaves));
i += 1;
}
}
}
public SaveSlotCollection Clone() {
// The copy's constructor first builds four new files, and then Array.Copy overwrites them with
// this collection's elements.
var copy = new SaveSlotCollection();System.Array.Copy(this.NullBasedArray, copy.NullBasedArray, 4);return copy;
}
[System.Runtime.CompilerServices.IndexerName("index")]
internal PABCSystem.TypedFile this[int index]{get{return this.NullBasedArray[index - 1];}set{this.NullBasedArray[index - 1] = value;}}
public System.Collections.IEnumerator GetEnumerator() {
return NullBasedArray.GetEnumerator();
}
System.Collections.Generic.IEnumerator<TypedFile> System.Collections.Generic.IEnumerable<TypedFile>.GetEnumerator() {
return ((System.Collections.Generic.IEnumerable<TypedFile>)NullBasedArray).GetEnumerator();
}
public static bool operator ==(SaveSlotCollection a, SaveSlotCollection b) {
int i = 0;
while (i<4)
{
// Both collections are equal only if all four slot pairs compare equal under TypedFile's ==.
if (!(a.NullBasedArray[i] == b.NullBasedArray[i]))return false;
i += 1;
}
return true;
}public static bool operator !=(SaveSlotCollection a, SaveSlotCollection b) {
int i = 0;
while (i<4)
{
// This mirrors ==, returning true at the first slot pair that differs.
if (!(a.NullBasedArray[i] == b.NullBasedArray[i]))return true;
i += 1;
}
return false;
}
}
}
