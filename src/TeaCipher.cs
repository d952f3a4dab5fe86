using System;
using System.Text;

/// <summary>
/// Encrypts text in blocks of two characters, one 32-bit word each. The ciphertext is eight
/// characters per block, each in the range 0 to 255.
/// </summary>
public sealed class TeaCipher
{

    public TeaCipher()
    {
    }
    // ---------------------------------------------------------------------
    // Routine for encrypting a block of text of any length.
    // 
    // args:  plaintext - the block of text to be encrypted
    //        key       - the encryption key
    //        
    //------------------------------------------------------------------
    public string Encrypt(string plainText, string key)
    {

        if ((String.Equals(plainText, "")))
        {
            // no plainText to encrypt
            throw new ArgumentException("encrypt function recieved an empty String !");
        }

        // generate key integers from key string
        uint[] keys = GetKey(key);

        //  make sure that plainText length is an even number, else round up by appending a null character
        if (plainText.Length % 2 != 0)
        {
            // Padding gives every block two characters; Decrypt strips one trailing null.
            plainText = plainText + '\0';
        }

        // convert to array of chars
        char[] plainBuf = plainText.ToCharArray();

        // create a buffer for the cipherBytes
        string cipher = String.Empty;

        // buffer for one block
        uint[] t_plainBuf = new uint[2];

        // convert list of chars to list of uints (for adding to integer array)

        for (int i = 0; i < plainBuf.Length; i += 2)
        {

            // populate buffer
            t_plainBuf[0] = plainBuf[i];
            t_plainBuf[1] = plainBuf[i + 1];

            // send t_plainBuf to Encryption
            EncryptBlock(t_plainBuf, keys);

            // add String of encrypted cipherBytes
            cipher += ToByteString(t_plainBuf[0]) + ToByteString(t_plainBuf[1]);
        }

        // return the cipherText
        return cipher;
    }

    // ---------------------------------------------------------------------
    // Routine for decrypting a block of text that was encrypted with
    // this routine.
    // 
    // args:  ciphertext - encrypted text to be decrypted
    //        key        - decryption key
    //--------------------------------------------------------------------

    public string Decrypt(string cipher, string key)
    {

        // generate key integers from key string
        uint[] keys = GetKey(key);

        // create a buffer to hold incoming ciphertext
        int i = 0;

        // buffer for a block (8 chars) of cipherbytes
        uint[] t_cipherBytes = new uint[2];

        // buffer for the plainChars (which will become the readable plainText)
        char[] plainChars = new char[cipher.Length / 8 * 2];

        // process the cipherText into blocks and convert from string to int
        for (int j = 0; j < cipher.Length; j += 8)
        { // 8 chars per block
            // Each group of 8 characters yields two words. A length that is not a multiple of 8
            // makes Substring throw on the last group.
            t_cipherBytes[0] = ToUInt32Block(cipher.Substring(j, 4));
            t_cipherBytes[1] = ToUInt32Block(cipher.Substring(j + 4, 4));

            // decrypt the block
            DecryptBlock(t_cipherBytes, keys);

            // convert the decrypted buffer to chars
            plainChars[i++] = (char)t_cipherBytes[0];
            plainChars[i++] = (char)t_cipherBytes[1];
        }

        string plainText = new string(plainChars);
        // An empty cipher leaves no characters, and indexing the last one throws.
        if (plainText[plainText.Length - 1] == '\0')
            plainText = plainText.Substring(0, plainText.Length - 1);
        return plainText;
    }

    /*
  * GetKey()
  *   Method converts the given string key to four integer values
  *
  *   params: rawKey - the key string
  *   returns: uint[] - the integer values of the key
  */

    public uint[] GetKey(string rawKey)
    {

        // The key is padded with spaces or cut to exactly 16 characters, so "abc" equals "abc"
        // followed by spaces, and characters after the 16th are ignored.
        if (String.Equals(rawKey, ""))
        {
            throw new ArgumentException("Key value sent was Empty");
        }
        // key must be atleast 16 chars
        rawKey = rawKey.PadRight(16, ' ');

        // truncate all characters after 16 chars, if any
        rawKey = rawKey.Substring(0, 16);

        // convert the key to an array of int
        uint[] keys = new uint[4];

        int j = 0;
        // Each group of four characters becomes one key word, low byte first.
        for (int i = 0; i < rawKey.Length; i += 4)
        {
            keys[j++] = ToUInt32Block(rawKey.Substring(i, 4));
        }

        return keys;
    }

    public void EncryptBlock(uint[] v, uint[] k)
    {

        uint y = v[0];
        uint z = v[1];

        uint sum = 0;

        // Encrypt and decrypt must use the same round count and delta.
        uint n = 32;
        uint delta = 0x9E3779B9;

        while (n-- > 0)
        {
            sum += delta;
            y += ((z << 4) + k[0]) ^ (z + sum) ^ ((z >> 5) + k[1]);
            z += ((y << 4) + k[2]) ^ (y + sum) ^ ((y >> 5) + k[3]);
        }

        v[0] = y;
        v[1] = z;
    }


    public void DecryptBlock(uint[] v, uint[] k)
        {

            uint n = 32;
            uint y = v[0];
            uint z = v[1];

            uint delta = 0x9E3779B9;
            // 32 rounds add delta 32 times, so decryption starts at delta << 5, the same sum
            // wrapped to 32 bits, and steps it back down.
            uint sum = delta << 5;



            while (n-- > 0)
            {
                // Rounds are undone in reverse order: z first, then y, each subtracting what
                // encryption added.
                z -= ((y << 4) + k[2]) ^ (y + sum) ^ ((y >> 5) + k[3]);
                y -= ((z << 4) + k[0]) ^ (z + sum) ^ ((z >> 5) + k[1]);
                sum -= delta;
            }

            v[0] = y;
            v[1] = z;
        }




        /*
         * ToUInt32Block(string block)
         * Method packs four characters into one uint
         *
         * params:  block - the four characters to be packed
         * returns: uint value
         */
        public static uint ToUInt32Block(string block)
        {
            uint total;

            // Round-trips with ToByteString for characters 0 to 255. A larger character spills
            // into the next byte's bits.
            total = (uint)block[0];
            total = total + ((uint)block[1] << 8);
            total = total + ((uint)block[2] << 16);
            total = total + ((uint)block[3] << 24);
            return (total);
        }

        /*
         * ToByteString(uint b)
         * Method returns string value of the uint bytes
         *
         * params:  b -  value that needs to be converted to string
         * returns: String value of b
         */
        public static String ToByteString(uint b)
        {
            StringBuilder chars = new StringBuilder();
            // Low byte first, matching ToUInt32Block, so ToUInt32Block(ToByteString(x)) equals x.
            chars.Append((char)(b & 0xff));
            chars.Append((char)((b >> 8) & 0xff));
            chars.Append((char)((b >> 16) & 0xff));
            chars.Append((char)((b >> 24) & 0xff));
            return chars.ToString();
        }

    }
