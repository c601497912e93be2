/*
 * Decodes a reply describing the device's Wi-Fi soft access point into a WifiAPOptions object.
 * OptionsAP first reads a fixed block from byte 2. It then reads sections that each depend on a
 * length or count read before them: SSID, password, radio settings ending in a client count, the
 * client list and the socket list. Before each section it adds that section's size to a running
 * byte total and stops at the first section the payload cannot hold, so later fields keep their
 * defaults. A new object is built on each get.
 */
using System;
using System.Net;

namespace CyveLor.Packs.Data.Direct.WifiService
{
    //0X0025 - получить параметры WiFi SoftAP
    public class PackV7WifiStateAPAns : PackV7WifiService
    {
        public static WifiCommandType PackWifiCommand = WifiCommandType.GetApWifi;
        public static readonly DirectPackType PackCommand = PackCommandAns;
        public static readonly ClassPackType PackClass = PackV7Data.PackClass;
        public static readonly TypePackType PackType = PackV7Direct.PackType;
        public WifiAPOptions OptionsAP // (65байт)
        {
            get
            {
                // A payload shorter than 42 bytes yields a default object, with WifiMode Missing
                // and every address IPAddress.None. The fixed block ends with LenSSID at index 39.
                int ptr = 2, len = 42; //минимальная длинна ответа
                WifiAPOptions config = new WifiAPOptions();
                if (Data.Length >= len)
                {
                    Union32 val = new Union32();
                    config.WifiMode = (WifiAPOptions.WifiModeType)Data[ptr++];
                    // The first of the four bytes goes into Byte3, so ChipId is read highest byte
                    // first. FreeHeapSize below uses the same order.
                    val.Byte3 = Data[ptr++]; val.Byte2 = Data[ptr++]; val.Byte1 = Data[ptr++]; val.Byte0 = Data[ptr++];
                    config.ChipId = val.UValue;
                    // Each version is three bytes joined with dots; for example, bytes 1, 4 and 2
                    // give "1.4.2", since interpolation holes are evaluated left to right.
                    config.SoftwareVersion= $"{Data[ptr++]}.{Data[ptr++]}.{Data[ptr++]}";
                    config.SDKVersion = $"{Data[ptr++]}.{Data[ptr++]}.{Data[ptr++]}";
                    val.Byte3 = Data[ptr++]; val.Byte2 = Data[ptr++]; val.Byte1 = Data[ptr++]; val.Byte0 = Data[ptr++];
                    config.FreeHeapSize = val.UValue;
                    // ptr is advanced in a separate statement because the status byte is read
                    // twice in the test.
                    config.IsEnabled = Data[ptr] == 2 || Data[ptr] == 3; ptr++;// 2 - включена | 3 - включена и подключено устройство
                    config.ModePhy = (WifiAPOptions.ModePhyType)Data[ptr++];
                    config.isAutoConnect = Data[ptr++] == 1;
                    config.IP = new IPAddress(new[] { Data[ptr++], Data[ptr++], Data[ptr++], Data[ptr++] }); // IP-адрес AP
                    config.Mask = new IPAddress(new[] { Data[ptr++], Data[ptr++], Data[ptr++], Data[ptr++] }); //Mask-адрес AP
                    config.Gw = new IPAddress(new[] { Data[ptr++], Data[ptr++], Data[ptr++], Data[ptr++] }); //DefGW-адрес AP
                    config.MAC = new[] { Data[ptr++], Data[ptr++], Data[ptr++], Data[ptr++], Data[ptr++], Data[ptr++] }; //MAC-адрес AP
                    config.DHCP = Data[ptr++] == 1; // 0 - выключен 1 - включен
                    config.LenSSID = Data[ptr++];// длина SSID AP
                    // The extra 1 covers the password length byte that follows the SSID. With SSID
                    // length 8 and password length 10, len goes from 42 to 51 to 62, then to 69 at
                    // the next step.
                    len += (config.LenSSID + 1);
                    // LenSSID is already set even if this check fails, so SSID.Length can differ
                    // from LenSSID. The same holds for LenPassword and the client and socket
                    // counts below.
                    if (Data.Length >= len)
                    {
                        config.SSID = new byte[config.LenSSID];
                        Array.Copy(Data, ptr, config.SSID, 0, config.LenSSID);
                        ptr += config.LenSSID; config.LenPassword = Data[ptr++];// длина Password AP
                        len += (config.LenPassword + 1);
                        if (Data.Length >= len)
                        {
                            config.Password = new byte[config.LenPassword];
                            Array.Copy(Data, ptr, config.Password, 0, config.LenPassword);
                            ptr += config.LenPassword;
                            // Seven bytes follow the password: channel, encryption, hidden flag,
                            // connection limit, two beacon bytes and the client count.
                            len += 7;
                            if (Data.Length >= len)
                            {
                                config.Ch = Data[ptr++];
                                config.ECN = (WifiAPOptions.ModeEcnType)Data[ptr++]; // Режим шифрования
                                config.HID = Data[ptr++];       // 0 - видимый 1 - скрытый
                                config.MAX_CON = Data[ptr++];    // Максимальное количество подключений
                                // Byte1 is filled first, so the beacon interval is read high byte
                                // first.
                                val.Byte1 = Data[ptr++]; val.Byte0 = Data[ptr++];
                                config.Beacon_interval_msec = val.UShort0;// период ответа в точки доступа милисек.
                                config.CountOfAvailableCliens = Data[ptr++]; // Количество подключений устройств
                                // Each client takes 10 bytes, 4 of IP and 6 of MAC, and the extra
                                // 1 is the socket count byte. Two clients after the example above
                                // raise len from 69 to 90.
                                len += config.CountOfAvailableCliens * 10 + 1;
                                if (Data.Length >= len)
                                {
                                    config.Clients = new(IPAddress IP, byte[] MAC)[config.CountOfAvailableCliens];
                                    for (int i = 0; i < config.CountOfAvailableCliens; i++)
                                    {
                                        config.Clients[i].IP = new IPAddress(new[] { Data[ptr++], Data[ptr++], Data[ptr++], Data[ptr++] });
                                        config.Clients[i].MAC = new[] { Data[ptr++], Data[ptr++], Data[ptr++], Data[ptr++], Data[ptr++], Data[ptr++] };
                                    }
                                    config.CountOfAvailableSockets = Data[ptr++]; // Количество подключений
                                    // Each socket record is 5 bytes, so one socket takes len from
                                    // 90 to 95.
                                    len += config.CountOfAvailableSockets * 5;
                                    if (Data.Length >= len)
                                    {
                                        config.Sockets = new WifiAPOptions.Socket[config.CountOfAvailableSockets];
                                        // Unlike the beacon interval, port is read low byte first:
                                        // the two Data[ptr++] operands are evaluated left to
                                        // right, so the first byte lands in bits 0-7.
                                        for (int i = 0; i < config.CountOfAvailableSockets; i++)
                                            config.Sockets[i] = new WifiAPOptions.Socket
                                            {
                                                id = Data[ptr++],//ID
                                                type = Data[ptr++],//Тип (TCP/UDP)
                                                port = (ushort)(Data[ptr++]|Data[ptr++]<<8),//книга портов 
                                                rout= Data[ptr++],//порт приема
                                            };
                                    }
                                }
                            }
                        }
                    }
                }
                return config;
            }
        }

        public PackV7WifiStateAPAns(PackV7 pack) : base(pack){}
        /// <summary>
        /// These field defaults are what callers see for every section the payload was too short to
        /// fill.
        /// </summary>
        public class WifiAPOptions
        {
            public enum WifiModeType : byte
            {
                BuiltIn = 0,    //WIFI - Встроенный Host
                External = 1,    //WiFi - Внешний
                Missing = 255,   //Отсутствует
            }
            /// <summary>
            /// Stays Missing only when the payload is under 42 bytes. Otherwise it holds the raw
            /// mode byte cast to the enum, which need not be a named value.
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
            public IPAddress IP=IPAddress.None;
            public IPAddress Mask= IPAddress.None;
            public IPAddress Gw= IPAddress.None;
            public byte[] MAC = Array.Empty<byte>();
            public bool DHCP;
            public byte LenSSID;
            public byte[] SSID = Array.Empty<byte>();
            public byte LenPassword;
            public byte[] Password = Array.Empty<byte>();
            public byte Ch;
            public enum ModeEcnType : byte
            {
                AUTH_OPEN   = 0,
                AUTH_WEP    = 1,
                AUTH_WPA_PSK    = 2,
                AUTH_WPA2_PSK   = 3,
                AUTH_WPA_WPA2_PSK  = 4,
                AUTH_MAX    = 5,
            }
            public ModeEcnType ECN;
            public byte HID;
            public byte MAX_CON;
            public ushort Beacon_interval_msec;
            /// <summary>
            /// Holds the count byte as received, even when the client list did not fit and Clients
            /// stayed empty.
            /// </summary>
            public short CountOfAvailableCliens;
            public (IPAddress IP,byte[] MAC)[] Clients = Array.Empty<(IPAddress IP, byte[] MAC)>();
            public short CountOfAvailableSockets;
            public WifiAPOptions.Socket[] Sockets = Array.Empty<Socket>();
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
