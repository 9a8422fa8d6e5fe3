using System;
using System.Security.Cryptography;
using System.Text;

namespace SelvaRa.Online
{
    static class Password
    {
        // Mật khẩu lưu trong Student.Pwd: SHA-256 của chuỗi (UTF-8), dạng hex
        public static string HashPassword(string pwd)
        {
            using (SHA256 sha = SHA256.Create())
            {
                return BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(pwd))).Replace("-", "").ToLower();
            }
        }
    }
}
