/*
 * Stand-in for TranFinalDll64.dll / TranFinalDll.dll, the native record encryption library that
 * clsTran calls through BindingDll64 / BindingDll. The maker's library can't be had; this one does
 * the same job on OpenSSL's libcrypto: AES-256-GCM under the SHA-256 of the key bytes, with a
 * random 12-byte IV. A record is IV + ciphertext + 16-byte tag.
 * Build: cc -shared -fPIC -o libTranFinalDll64.so TranFinalDll.c -lcrypto
 */
#include <string.h>
#include <openssl/evp.h>
#include <openssl/rand.h>
#include <openssl/sha.h>

#define IV_LEN 12
#define TAG_LEN 16

/* Encrypts data into result (IV + ciphertext + tag); returns 0, or a negative value on failure. */
int KeepT(unsigned char *data, int dataLen, unsigned char *result, int *resultLen,
          unsigned char *key, int keyLen, unsigned char *reserved)
{
    unsigned char hash[SHA256_DIGEST_LENGTH];
    int len = 0, fin = 0, ok;
    EVP_CIPHER_CTX *ctx;

    (void)reserved;
    *resultLen = 0;
    if (data == NULL || result == NULL || key == NULL || dataLen < 0 || keyLen <= 0)
        return -1;
    SHA256(key, (size_t)keyLen, hash);
    if (RAND_bytes(result, IV_LEN) != 1)
        return -2;
    ctx = EVP_CIPHER_CTX_new();
    if (ctx == NULL)
        return -2;
    ok = EVP_EncryptInit_ex(ctx, EVP_aes_256_gcm(), NULL, NULL, NULL) == 1
        && EVP_CIPHER_CTX_ctrl(ctx, EVP_CTRL_GCM_SET_IVLEN, IV_LEN, NULL) == 1
        && EVP_EncryptInit_ex(ctx, NULL, NULL, hash, result) == 1
        && EVP_EncryptUpdate(ctx, result + IV_LEN, &len, data, dataLen) == 1
        && EVP_EncryptFinal_ex(ctx, result + IV_LEN + len, &fin) == 1
        && EVP_CIPHER_CTX_ctrl(ctx, EVP_CTRL_GCM_GET_TAG, TAG_LEN, result + IV_LEN + len + fin) == 1;
    EVP_CIPHER_CTX_free(ctx);
    if (!ok)
        return -2;
    *resultLen = IV_LEN + len + fin + TAG_LEN;
    return 0;
}

/*
 * Decrypts a record made by KeepT into result; returns 0. When the tag does not verify (another
 * key, a damaged record) the result length stays 0, a short message replaces the key bytes, and a
 * negative value is returned.
 */
int OpenT(unsigned char *data, int dataLen, unsigned char *result, int *resultLen,
          unsigned char *key, int keyLen, unsigned char *reserved)
{
    static const char message[] = "record does not decrypt";
    unsigned char hash[SHA256_DIGEST_LENGTH];
    int len = 0, fin = 0, ok;
    EVP_CIPHER_CTX *ctx;

    (void)reserved;
    *resultLen = 0;
    if (data == NULL || result == NULL || key == NULL || keyLen <= 0)
        return -1;
    if (dataLen >= IV_LEN + TAG_LEN)
    {
        SHA256(key, (size_t)keyLen, hash);
        ctx = EVP_CIPHER_CTX_new();
        if (ctx == NULL)
            return -2;
        ok = EVP_DecryptInit_ex(ctx, EVP_aes_256_gcm(), NULL, NULL, NULL) == 1
            && EVP_CIPHER_CTX_ctrl(ctx, EVP_CTRL_GCM_SET_IVLEN, IV_LEN, NULL) == 1
            && EVP_DecryptInit_ex(ctx, NULL, NULL, hash, data) == 1
            && EVP_DecryptUpdate(ctx, result, &len, data + IV_LEN, dataLen - IV_LEN - TAG_LEN) == 1
            && EVP_CIPHER_CTX_ctrl(ctx, EVP_CTRL_GCM_SET_TAG, TAG_LEN, data + dataLen - TAG_LEN) == 1
            && EVP_DecryptFinal_ex(ctx, result + len, &fin) == 1;
        EVP_CIPHER_CTX_free(ctx);
        if (ok)
        {
            *resultLen = len + fin;
            return 0;
        }
    }
    memset(key, ' ', (size_t)keyLen);
    memcpy(key, message, sizeof message - 1 < (size_t)keyLen ? sizeof message - 1 : (size_t)keyLen);
    return -3;
}
