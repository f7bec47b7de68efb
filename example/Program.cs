/*
 * Copies sample interface and node records into unmanaged memory and reads them back, then prints
 * each public field and the native size to show what marshalling keeps. The last record's
 * 200-character notes show how long text comes back.
 */
using System;
using System.Runtime.InteropServices;
using WindowsFormsApp1;

class Program
{
    static void Show<T>(T record)
    {
        IntPtr native = Marshal.AllocHGlobal(Marshal.SizeOf<T>());
        // false because the buffer is freshly allocated and holds no earlier structure whose
        // contents would need freeing first.
        Marshal.StructureToPtr(record, native, false);
        T back = Marshal.PtrToStructure<T>(native);
        Marshal.FreeHGlobal(native);
        foreach (var field in typeof(T).GetFields())
        {
            object value = field.GetValue(back);
            Console.WriteLine(field.Name + ": " + (value is byte[] bytes ? BitConverter.ToString(bytes) : value));
        }
        Console.WriteLine(typeof(T).Name + " native size: " + Marshal.SizeOf<T>());
    }

    static void Main()
    {
        Show(new Iface_stru { Iface_idx = 1, Iface_description = "eth0", Iface_IP = "10.0.0.5", Iface_MAC = new byte[6] });
        Show(new Node_stru { Node_idx = 1, IP_Str = "10.0.0.20", FW_Str = "6.48", CPU_Str = "12", Node_MAC = new byte[6] });
        Show(new Node_stru { Node_idx = 2, NOTES_Str = new string('n', 200), Node_MAC = new byte[6] });
    }
}
