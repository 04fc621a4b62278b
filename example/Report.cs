#:project ../src
// Stands in for Crystal Reports, which loads the UFL through COM: encodes args[0] at level args[1]
// with mask args[2], then joins GetBlocks(1) .. GetBlocks(NumBlocks()) as a report formula does.
using CRUFL_PelriNex;

ClassQRCode qrCode = new ClassQRCode();
qrCode.Encode(args[0], args[1], int.Parse(args[2]));
string text = "";
for (int i = 1; i <= qrCode.NumBlocks(); i++)
{
    text += qrCode.GetBlocks(i);
}
Console.Write(text);
