/*
 * Decodes a reply listing the Wi-Fi networks the device can see. Byte 2 gives the mode, byte 3
 * gives the number of networks, and OptionsSta walks the records that follow from byte 4. Each
 * record is 11 fixed bytes followed by an SSID whose length is the last fixed byte. Because of
 * this, where each record starts depends on the lengths of all earlier SSIDs.
 */
using System;

namespace CyveLor.Packs.Data.Direct.WifiService
{
    //0x0022 - вернуть список доступных сетей
    public class PackV7WifiListAns : PackV7WifiService
    {
        public static WifiCommandType PackWifiCommand = WifiCommandType.GetWifiList;
        public static readonly DirectPackType PackCommand = PackCommandAns;
        public static readonly ClassPackType PackClass = PackV7Data.PackClass;
        public static readonly TypePackType PackType = PackV7Direct.PackType;

        //режим STA или AP
        public WifiNetOptions.WifiModeType WifiMode =>
            Data.Length <= 2 ? WifiNetOptions.WifiModeType.BuiltIn : (WifiNetOptions.WifiModeType)Data[2];
        // количество ответов
        public byte CountOfAvailableNets =>
            Data.Length <= 3 ? (byte)0 : Data[3];

        public WifiNetOptions[] OptionsSta
        {
            get
            {
                WifiNetOptions[] sta = new WifiNetOptions[CountOfAvailableNets];
                // len is the number of bytes needed so far: 4 header bytes plus the 11 fixed bytes
                // of the first record. For two networks with SSID lengths 5 and 3, len becomes 15,
                // 20, 31 and then 34.
                int ptr = 4, len = 15; //15 минимальный ответ
                // When a fixed block does not fit, that slot stays null. Because len never
                // shrinks, every later slot stays null too.
                for (int i = 0; i < CountOfAvailableNets; i++)
                    if (Data.Length >= len)
                    {
                        WifiNetOptions ans = new WifiNetOptions{
                            LenDescription = Data[ptr++],
                            ECN = (WifiNetOptions.ModeEcnType)Data[ptr++],
                            RSSIAP = Data[ptr++],
                            Ch = Data[ptr++],
                            MAC= new[] { Data[ptr++], Data[ptr++], Data[ptr++], Data[ptr++], Data[ptr++], Data[ptr++] },
                            LenSSID = Data[ptr++],
                        };
                        len += ans.LenSSID;
                        // If the SSID does not fit, SSID stays empty and ptr is not advanced. len
                        // already exceeds Data.Length at that point, so no further record is read.
                        if (Data.Length >= len)
                        {
                            ans.SSID = new byte[ans.LenSSID];
                            Array.Copy(Data, ptr, ans.SSID, 0, ans.LenSSID);
                            ptr += ans.LenSSID;
                        }
                        sta[i] = ans;
                        len += 11; //маxсимальный ответ
                    }
                return sta;
            }
        }

        public PackV7WifiListAns(PackV7 pack) : base(pack){}

        public class WifiNetOptions
        {
            public enum WifiModeType : byte
            {
                BuiltIn = 0,    //WIFI - Встроенный Host
                External = 1,    //WiFi - Внешний
                Missing = 255,   //Отсутствует
            }
            public byte LenDescription;
            public ModeEcnType ECN;
            public byte RSSIAP;
            public byte Ch;
            public byte[] MAC = Array.Empty<byte>() ;
            public byte LenSSID;
            public byte[] SSID = Array.Empty<byte>() ;
            public enum ModeEcnType : byte
            {
                AUTH_OPEN = 0,
                AUTH_WEP = 1,
                AUTH_WPA_PSK = 2,
                AUTH_WPA2_PSK = 3,
                AUTH_WPA_WPA2_PSK = 4,
                AUTH_MAX = 5,
            };
        }
    }
}
