/*
 * Lists response status codes with explicit values, from RESP_OK at zero to RESP_SIZE_ERROR at
 * nine.
 */
namespace VelbeVex
{
    public enum HAL_StatusTypeDef
    {
        RESP_OK = 0x00,
        RESP_ERROR = 0x01,
        RESP_BUSY = 0x02,
        RESP_TIMEOUT = 0x03,
        RESP_UNKNOWN = 0x04,
        RESP_CRYPTION_FAULT = 0x05,
        RESP_CHECKSUM_ERROR = 0x06,
        RESP_UNLOCK_FLASH_FAILED = 0x07,
        RESP_LOCK_FLASH_FAILED = 0x08,
        RESP_SIZE_ERROR = 0x09
    }
}
