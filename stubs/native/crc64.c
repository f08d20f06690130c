/*
 * Stand-in for crc64.dll, the checksum library behind Crc64Native (008 Base/Util/FS): the CRC the
 * resource server sends in its x-oss-hash-crc64ecma header, computed for real. That header's
 * "ECMA" CRC is the reflected CRC-64 with the ECMA-182 polynomial, initial value and final xor all
 * ones (the CRC-64/XZ parameters: check value 0x995DC9BBDF1939FA for "123456789").
 *   aos_crc64(crc, buf, len): continues a CRC over buf; start with crc = 0 and pass each result
 *       back in to go on over the next block.
 *   aos_crc64_combine(crc1, crc2, len2): the CRC of A followed by B from the CRC of A, the CRC of
 *       B and the length of B (the GF(2) matrix method).
 *   aos_crc32(crc, buf, len): the same for the usual reflected CRC-32 (polynomial 0xEDB88320,
 *       check value 0xCBF43926).
 */
#include "standin.h"

#define CRC64_POLY 0xC96C5795D7870F42ULL /* ECMA-182 polynomial, reflected */
#define CRC32_POLY 0xEDB88320U

static uint64_t crc64_table[256];
static uint32_t crc32_table[256];

__attribute__((constructor)) static void make_tables(void)
{
    for (uint32_t n = 0; n < 256; n++) {
        uint64_t c64 = n;
        uint32_t c32 = n;
        for (int k = 0; k < 8; k++) {
            c64 = (c64 & 1) ? (c64 >> 1) ^ CRC64_POLY : c64 >> 1;
            c32 = (c32 & 1) ? (c32 >> 1) ^ CRC32_POLY : c32 >> 1;
        }
        crc64_table[n] = c64;
        crc32_table[n] = c32;
    }
}

EXPORT uint64_t aos_crc64(uint64_t crc, const void *buf, uint32_t len)
{
    const unsigned char *p = buf;
    crc = ~crc;
    while (len--)
        crc = crc64_table[(crc ^ *p++) & 0xff] ^ (crc >> 8);
    return ~crc;
}

EXPORT uint32_t aos_crc32(uint32_t crc, const void *buf, uint32_t len)
{
    const unsigned char *p = buf;
    crc = ~crc;
    while (len--)
        crc = crc32_table[(crc ^ *p++) & 0xff] ^ (crc >> 8);
    return ~crc;
}

static uint64_t gf2_times(const uint64_t *mat, uint64_t vec)
{
    uint64_t sum = 0;
    while (vec) {
        if (vec & 1)
            sum ^= *mat;
        vec >>= 1;
        mat++;
    }
    return sum;
}

static void gf2_square(uint64_t *square, const uint64_t *mat)
{
    for (int n = 0; n < 64; n++)
        square[n] = gf2_times(mat, mat[n]);
}

EXPORT uint64_t aos_crc64_combine(uint64_t crc1, uint64_t crc2, uint64_t len2)
{
    uint64_t even[64], odd[64], row = 1;

    if (len2 == 0)
        return crc1;
    /* odd: the operator for one zero bit */
    odd[0] = CRC64_POLY;
    for (int n = 1; n < 64; n++) {
        odd[n] = row;
        row <<= 1;
    }
    gf2_square(even, odd); /* two zero bits */
    gf2_square(odd, even); /* four zero bits */
    /* apply len2 zero bytes to crc1 */
    do {
        gf2_square(even, odd);
        if (len2 & 1)
            crc1 = gf2_times(even, crc1);
        len2 >>= 1;
        if (len2 == 0)
            break;
        gf2_square(odd, even);
        if (len2 & 1)
            crc1 = gf2_times(odd, crc1);
        len2 >>= 1;
    } while (len2 != 0);
    return crc1 ^ crc2;
}
