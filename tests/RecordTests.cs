/*
 * Checks that the interop records come back from unmanaged memory with only over-long text
 * shortened, and pins the native size and field offsets the records produce.
 */
using System;
using System.Runtime.InteropServices;
using WindowsFormsApp1;
using Xunit;

public class RecordTests
{
    static T RoundTrip<T>(T record)
    {
        IntPtr native = Marshal.AllocHGlobal(Marshal.SizeOf<T>());
        Marshal.StructureToPtr(record, native, false);
        T back = Marshal.PtrToStructure<T>(native);
        Marshal.FreeHGlobal(native);
        return back;
    }

    static void AssertFields<T>(T expected, T actual)
    {
        foreach (var field in typeof(T).GetFields())
            Assert.Equal(field.GetValue(expected), field.GetValue(actual));
    }

    [Fact]
    public void IfaceComesBackWithLongTextCut()
    {
        var sent = new Iface_stru { Iface_idx = 2, Iface_description = new string('d', 300), Iface_IP = "10.1.2.3", Iface_MAC = new byte[] { 1, 2, 3, 4, 5, 6 }, Iface_loopback_flag = 1 };
        var back = RoundTrip(sent);
        // Only 255 of the 300 characters survive, so the expectation is cut to match.
        sent.Iface_description = new string('d', 255);
        AssertFields(sent, back);
    }

    [Fact]
    public void NodeComesBackWithLongTextCut()
    {
        // The 129-character notes come back whole, but the four-character CPU string returns as
        // "100".
        var sent = new Node_stru { Node_idx = 3, MAC_Str = "a", IP_Str = "b", Model_Str = "c", FW_Str = "d", CPU_Str = "1000", MEM_Str = "42", PPS_Str = "12345", UP_Str = "e", NOTES_Str = new string('n', 129), Last_Upd_Str = "f", Lost_Update_Count = 7, Node_MAC = new byte[] { 6, 5, 4, 3, 2, 1 } };
        var back = RoundTrip(sent);
        sent.CPU_Str = "100";
        AssertFields(sent, back);
    }

    [Fact]
    public void FieldOrderSetsNativeLayout()
    {
        // The 6 MAC bytes at 516 end at 522, so the flag at 524 follows two padding bytes and its
        // four bytes end the 528-byte record.
        Assert.Equal(528, Marshal.SizeOf<Iface_stru>());
        Assert.Equal(516, (int)Marshal.OffsetOf<Iface_stru>("Iface_MAC"));
        Assert.Equal(524, (int)Marshal.OffsetOf<Iface_stru>("Iface_loopback_flag"));
        Assert.Equal(280, Marshal.SizeOf<Node_stru>());
        // The count fills 268 to 272, the MAC ends at 278, and padding brings the size to 280.
        Assert.Equal(268, (int)Marshal.OffsetOf<Node_stru>("Lost_Update_Count"));
        Assert.Equal(272, (int)Marshal.OffsetOf<Node_stru>("Node_MAC"));
    }
}
