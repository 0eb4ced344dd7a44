namespace EltaZa.Crypto.Creator;

/// <summary>
/// Hands out the BouncyCastle implementation of ICrypto; each call makes a new one.
/// </summary>
public class BcCryptoCreator
{
    public ICrypto FactoryMethod()
    {
        return new BcCrypto();
    }
}
