/// <summary>
/// Byte transform contract: Configure takes a direction flag and an hn value, two size methods
/// convert between input and output lengths, and Encrypt and Decrypt overloads either return byte
/// arrays or write into a caller-supplied array at an offset and return an int.
/// </summary>
internal interface ITransform
{
    void Configure(bool forEncryption, hn parameters);

    int GetOutputSize(int inputLength);

    int GetInputSize(int outputLength);

    byte[] Encrypt(byte[] input);

    byte[] Encrypt(byte[] input, int offset, int length);

    int Encrypt(byte[] input, byte[] output, int outputOffset);

    int Encrypt(byte[] input, int offset, int length, byte[] output, int outputOffset);

    byte[] Decrypt(byte[] input);

    byte[] Decrypt(byte[] input, int offset, int length);

    int Encrypt(byte[] output, int outputOffset);

    int Decrypt(byte[] input, byte[] output, int outputOffset);

    int Decrypt(byte[] input, int offset, int length, byte[] output, int outputOffset);
}
