/*
 * Checks updates for three names and exits 0 only if the text recorded from the UpdateFinish
 * events exactly matches the expected text.
 */
#:project ../src
#:property PublishAot=false
using Update;

var found = "";
foreach (var name in "Newer Same Missing".Split())
{
    var update = new SoftUpdate(typeof(SoftUpdate).Assembly.Location, name);
    // Each handler captures its own iteration's name and adds one line per event.
    update.UpdateFinish += (isDownload, downUrl) => found += $"{name} {isDownload} {downUrl}\n";
    update.CheckUpdate();
}
Console.Write(found);
return found == "Newer True http://www.softupdate.example/Newer.zip\nSame False Same.zip\nMissing False \n" ? 0 : 1;
