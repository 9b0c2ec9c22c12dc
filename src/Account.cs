/*
 * Holds static, writable account settings: a license date, a signal count and a version label.
 */
using System;

namespace DrareMex
{
    public static class Account //IMPORTANT!!!
    {
        public static DateTime _USER_LICENSE_ = new DateTime(2026, 2, 17);
        public static int _USER_SIGNAL_COUNT_ = 10;
       public static string Version = "v26.02.17.a0"; //XACNHAN VERSION TAI DAY
    }
}
