/*
 * Decodes a reply describing the device's Wi-Fi station connection into a WifiStaOptions object.
 * The layout follows the access-point reply up to DHCP, then adds the index of the stored access
 * point being joined before the SSID. OptionsSta reads the fixed block, SSID, password, details of
 * the joined access point and a socket list. It adds each section's size to a running byte total
 * and stops at the first section that does not fit. A new object is built on each get.
 */
using System;
using System.Net;

namespace CyveLor.Packs.Data.Direct.WifiService
{
    public class PackV7WifiStateStaAns : PackV7WifiService
    {
        //0X0026 - получить параметры WiFi STA
        public static WifiCommandType PackWifiCommand = WifiCommandType.GetStaWifi;
        public static readonly DirectPackType PackCommand = PackCommandAns;
        public static readonly ClassPackType PackClass = PackV7Data.PackClass;
        public static readonly TypePackType PackType = PackV7Direct.PackType;
        public WifiStaOptions OptionsSta // (62байт)
        {
            get
            {
                // Shorter payloads yield a default object with WifiMode Missing and every address
                // IPAddress.None. CurAPID shifts LenSSID to index 40, while the minimum length
                // stays 42.
                int ptr = 2, len = 42; //минимальная длинна ответа
                WifiStaOptions config = new WifiStaOptions();
                if (Data.Length >= len)
                {
                    Union32 val = new Union32();
                    config.WifiMode = (WifiStaOptions.WifiModeType)Data[ptr++];
                    // Byte3 is filled first, so ChipId and FreeHeapSize are read highest byte
                    // first.
                    val.Byte3 = Data[ptr++]; val.Byte2 = Data[ptr++]; val.Byte1 = Data[ptr++]; val.Byte0 = Data[ptr++];
                    config.ChipId = val.UValue;
                    config.SoftwareVersion = $"{Data[ptr++]}.{Data[ptr++]}.{Data[ptr++]}";
                    config.SDKVersion = $"{Data[ptr++]}.{Data[ptr++]}.{Data[ptr++]}";
                    val.Byte3 = Data[ptr++]; val.Byte2 = Data[ptr++]; val.Byte1 = Data[ptr++]; val.Byte0 = Data[ptr++];
                    config.FreeHeapSize = val.UValue;
                    // ptr moves on in a separate statement because the status byte is read twice
                    // in the test.
                    config.IsEnabled = Data[ptr] == 2 || Data[ptr] == 3; ptr++;// 2 - включена | 3 - включена и подключено устройство
                    config.ModePhy = (WifiStaOptions.ModePhyType)Data[ptr++];
                    config.isAutoConnect = Data[ptr++] == 1;
                    config.IP = new IPAddress(new[] { Data[ptr++], Data[ptr++], Data[ptr++], Data[ptr++] }); // IP-адрес STA
                    config.Mask = new IPAddress(new[] { Data[ptr++], Data[ptr++], Data[ptr++], Data[ptr++] }); //Mask-адрес STA
                    config.Gw = new IPAddress(new[] { Data[ptr++], Data[ptr++], Data[ptr++], Data[ptr++] }); //DefGW-адрес STA
                    config.MAC = new[] { Data[ptr++], Data[ptr++], Data[ptr++], Data[ptr++], Data[ptr++], Data[ptr++] }; //MAC-адрес STA
                    config.DHCP = Data[ptr++] == 1; // 0 - выключен 1 - включен
                    config.CurAPID = Data[ptr++];// индекс текущей точки доступа (записанной в EEPROM) к которой производится подключение
                    config.LenSSID = Data[ptr++];// длина SSID AP к которой происходит подключение
                    // The extra 1 is the password length byte. With SSID length 8, password length
                    // 10 and three sockets, len goes 42, 51, 62, 72 and 87.
                    len += (config.LenSSID + 1);
                    // LenSSID is set even if this check fails, leaving SSID empty. LenPassword and
                    // CountOfAvailableSockets can likewise disagree with the lengths of their
                    // arrays.
                    if (Data.Length >= len)
                    {
                        config.SSID = new byte[config.LenSSID];
                        Array.Copy(Data, ptr, config.SSID, 0, config.LenSSID);
                        ptr += config.LenSSID; config.LenPassword = Data[ptr++];// длина Password AP к которой происходит подключение
                        len += (config.LenPassword + 1);
                        if (Data.Length >= len)
                        {
                            config.Password = new byte[config.LenPassword];
                            Array.Copy(Data, ptr, config.Password, 0, config.LenPassword);
                            ptr += config.LenPassword;
                            // Ten bytes follow the password: encryption, signal level, channel,
                            // six MAC bytes of the joined access point and the socket count.
                            len += 10;
                            if (Data.Length >= len)
                            {
                                config.ECNAP = (WifiStaOptions.ModeEcnType)Data[ptr++]; // Режим шифрования
                                config.RSSIAP = Data[ptr++];
                                config.ChAP = Data[ptr++];
                                config.MACAP = new[] { Data[ptr++], Data[ptr++], Data[ptr++], Data[ptr++], Data[ptr++], Data[ptr++] }; //MAC-адрес AP
                                config.CountOfAvailableSockets = Data[ptr++]; // Количество подключений
                                // Each socket record is 5 bytes.
                                len += config.CountOfAvailableSockets * 5;
                                if (Data.Length >= len)
                                {
                                    config.Sockets = new WifiStaOptions.Socket[config.CountOfAvailableSockets];
                                    // port is read low byte first, since the two Data[ptr++]
                                    // operands are evaluated left to right.
                                    for (int i = 0; i < config.CountOfAvailableSockets; i++)
                                        config.Sockets[i] = new WifiStaOptions.Socket
                                        {
                                            id = Data[ptr++],//ID
                                            type = Data[ptr++],//Тип (TCP/UDP)
                                            port = (ushort)(Data[ptr++] | Data[ptr++] << 8),//книга портов 
                                            rout = Data[ptr++],//порт приема
                                        };
                                }
                            }
                        }
                    }
                }
                return config;
            }
        }

        public PackV7WifiStateStaAns(PackV7 pack) : base(pack){}
        /// <summary>
        /// These field defaults are what callers see for every section the payload was too short to
        /// fill.
        /// </summary>
        public class WifiStaOptions
        {
            public enum WifiModeType : byte
            {
                BuiltIn = 0,    //WIFI - Встроенный Host
                External = 1,    //WiFi - Внешний
                Missing = 255,   //Отсутствует
            }
            /// <summary>
            /// Stays Missing only for payloads under 42 bytes. Otherwise it is the raw mode byte
            /// cast to the enum, which need not be a named value.
            /// </summary>
            public WifiModeType WifiMode = WifiModeType.Missing;

            public uint ChipId;
            public string SoftwareVersion = string.Empty;
            public string SDKVersion = string.Empty;
            public uint FreeHeapSize;
            public bool IsEnabled;
            public enum ModePhyType : byte //Режим PHY WiFi
            {
                Unknown = 0,
                b = 1,
                g = 2,
                n = 3,
            }
            public ModePhyType ModePhy;
            public bool isAutoConnect;
            public IPAddress IP = IPAddress.None;
            public IPAddress Mask = IPAddress.None;
            public IPAddress Gw = IPAddress.None;
            public byte[] MAC = Array.Empty<byte>();
            public bool DHCP;
            public byte CurAPID;// индекс текущей точки доступа (записанной в EEPROM) к которой производится подключение
            public byte LenSSID;
            public byte[] SSID = Array.Empty<byte>();
            public byte LenPassword;
            public byte[] Password = Array.Empty<byte>();
            public enum ModeEcnType : byte
            {
                AUTH_OPEN = 0,
                AUTH_WEP = 1,
                AUTH_WPA_PSK = 2,
                AUTH_WPA2_PSK = 3,
                AUTH_WPA_WPA2_PSK = 4,
                AUTH_MAX = 5,
            }
            public ModeEcnType ECNAP;
            /// <summary>
            /// Raw signal byte as received; no conversion is applied.
            /// </summary>
            public byte RSSIAP;
            public byte ChAP;
            public byte[] MACAP = Array.Empty<byte>();                           //MAC-адрес AP
            /// <summary>
            /// Count byte as received; Sockets stays empty when the records do not fit.
            /// </summary>
            public short CountOfAvailableSockets;
            public WifiStaOptions.Socket[] Sockets = Array.Empty<Socket>();
            public class Socket
            {
                public byte id;
                public byte type;
                public ushort port;
                public byte rout;
            }
        }
    }
}
