/*
 * Keeps numbers and text as encrypted Base64 strings, both in memory and in PlayerPrefs, with
 * MGSecurity as the single point that encodes and decodes them. MGSecurity encrypts a string's
 * UTF-8 bytes with Rijndael (ECB, PKCS7) under one static key. floatMGS, intMGS and stringMGS hold
 * only ciphertext: each operator decrypts, computes on the plain value, then re-encrypts the
 * result through the implicit conversion. prefsMGS writes every value as an encrypted PlayerPrefs
 * string and parses it back on read, falling back to a default.
 */
using UnityEngine; using System.Collections; using System.Collections.Generic; using System.Security.Cryptography; using System.Text; using System; namespace UnityEngine { [System.Serializable]
public class MGSecurity { private static readonly string k="REPLACE_WITH_YOUR_32_BYTE_KEY!!!"; public static string Encrypt(string toEncrypt){ byte[] keyArray=System.Text.Encoding.UTF8.GetBytes(k);
// The key string's UTF-8 bytes become the Rijndael key directly, so they must come to 16, 24 or 32
// bytes. Every value shares this one key, so changing it leaves all stored ciphertext unreadable.
byte[] toEncryptArray=System.Text.Encoding.UTF8.GetBytes(toEncrypt); RijndaelManaged rDel=new RijndaelManaged();
// ECB uses no IV, so Encrypt and Decrypt only need the same key and these settings to match. PKCS7
// pads the input to whole 16-byte blocks: the 3-byte text "120" becomes one block, which is 24
// Base64 characters.
rDel.Key=keyArray; rDel.Mode=CipherMode.ECB; rDel.Padding=PaddingMode.PKCS7;
ICryptoTransform cTransform=rDel.CreateEncryptor(); byte[] resultArray=cTransform.TransformFinalBlock(toEncryptArray,0,toEncryptArray.Length);
return System.Convert.ToBase64String(resultArray,0,resultArray.Length); } public static string Decrypt(string toDecrypt){ byte[] keyArray=System.Text.Encoding.UTF8.GetBytes(k);
// Input that is not valid Base64 returns "", which callers treat as missing. Only FormatException
// is caught, so any other failure from the decryptor reaches the caller.
byte[] toEncryptArray; try { toEncryptArray=System.Convert.FromBase64String(toDecrypt); } catch(FormatException){ return ""; }
RijndaelManaged rDel=new RijndaelManaged(); rDel.Key=keyArray; rDel.Mode=CipherMode.ECB; rDel.Padding=PaddingMode.PKCS7;
ICryptoTransform cTransform=rDel.CreateDecryptor(); byte[] resultArray=cTransform.TransformFinalBlock(toEncryptArray,0,toEncryptArray.Length);
return System.Text.Encoding.UTF8.GetString(resultArray); } } [System.Serializable]
public struct floatMGS { [SerializeField] private string crypted;
/// <summary>
/// Every float assigned, or returned by an operator below, passes through this constructor. For a
/// holding 1.5, a+2 decrypts 1.5, adds to get 3.5 and stores the ciphertext of "3.5". The text is
/// written and parsed with the current culture.
/// </summary>
public floatMGS(float f){ crypted=MGSecurity.Encrypt(f.ToString()); } public static implicit operator floatMGS(float value){
return new floatMGS(value); } public static implicit operator float(floatMGS a){ return a.Get(); } public static floatMGS operator ++(floatMGS a){
return a.Get()+1f; } public static floatMGS operator --(floatMGS a){ return a.Get()-1f; }
public static floatMGS operator +(floatMGS a, float b){ return a.Get()+b; } public static floatMGS operator -(floatMGS a, float b){
return a.Get()-b; } public static floatMGS operator *(floatMGS a, float b){ return a.Get()*b; }
public static floatMGS operator /(floatMGS a, float b){ return a.Get()/b; } public static floatMGS operator %(floatMGS a, float b){
return a.Get()%b; } public static floatMGS operator +(floatMGS a, floatMGS b){ return a.Get()+b.Get(); }
public static floatMGS operator -(floatMGS a, floatMGS b){ return a.Get()-b.Get(); } public static floatMGS operator *(floatMGS a, floatMGS b){
return a.Get()*b.Get(); } public static floatMGS operator /(floatMGS a, floatMGS b){ return a.Get()/b.Get(); }
public static floatMGS operator %(floatMGS a, floatMGS b){ return a.Get()%b.Get(); } public override string ToString(){
// The "0" format rounds to a whole number, so 2.6 prints "3". Get returns 0 for a default struct
// (crypted is null) and also when the decrypted text does not parse.
return Get().ToString("0"); } private float Get(){ if(string.IsNullOrEmpty(crypted)) return 0; float i=0; float.TryParse(MGSecurity.Decrypt(crypted), out i);
return i; } } [System.Serializable]
public struct intMGS { private string crypted; public intMGS(int i){ crypted=MGSecurity.Encrypt(i.ToString()); }
/// <summary>
/// Unlike floatMGS, the field has no [SerializeField], so Unity's serializer skips it. The
/// operators follow the same decrypt, compute, re-encrypt path.
/// </summary>
public static implicit operator intMGS(int value){ return new intMGS(value); } public static implicit operator int(intMGS a){ return a.Get(); }
public static intMGS operator ++(intMGS a){ return a.Get()+1; } public static intMGS operator --(intMGS a){ return a.Get()-1; }
public static intMGS operator +(intMGS a, int b){ return a.Get()+b; } public static intMGS operator -(intMGS a, int b){ return a.Get()-b; }
/// <summary>
/// With a zero divisor, / and % throw DivideByZeroException. Overflow wraps in the default
/// unchecked context before the result is re-encrypted.
/// </summary>
public static intMGS operator *(intMGS a, int b){ return a.Get()*b; } public static intMGS operator /(intMGS a, int b){ return a.Get()/b; }
public static intMGS operator %(intMGS a, int b){ return a.Get()%b; } public static intMGS operator +(intMGS a, intMGS b){ return a.Get()+b.Get(); }
public static intMGS operator -(intMGS a, intMGS b){ return a.Get()-b.Get(); } public static intMGS operator *(intMGS a, intMGS b){ return a.Get()*b.Get(); }
public static intMGS operator /(intMGS a, intMGS b){ return a.Get()/b.Get(); } public static intMGS operator %(intMGS a, intMGS b){ return a.Get()%b.Get(); }
public override string ToString(){ return Get().ToString("0"); } private int Get(){ if(string.IsNullOrEmpty(crypted)) return 0; int i=0; int.TryParse(MGSecurity.Decrypt(crypted), out i);
// prefsMGS mirrors the PlayerPrefs calls but stores every type as an encrypted string, so a value
// must be read back through prefsMGS as the type it was written with.
return i; } } public class prefsMGS { public static void DeleteAll(){ PlayerPrefs.DeleteAll(); } public static void DeleteKey(string key){
PlayerPrefs.DeleteKey(key); } public static floatMGS GetFloat(string key){ return GetFloat(key,0f); } public static floatMGS GetFloat(string key, float defaultValue){
string toDecrypt=PlayerPrefs.GetString(key); if(string.IsNullOrEmpty(toDecrypt)) return defaultValue; string r=MGSecurity.Decrypt(toDecrypt);
// A missing key or undecryptable text returns defaultValue. Text that decrypts but fails to parse
// gives 0, because TryParse overwrites i: SetString("k","abc") followed by GetFloat("k",5) returns
// 0.
if(string.IsNullOrEmpty(r)) return defaultValue; float i=defaultValue; float.TryParse(r, out i); return new floatMGS(i); } public static intMGS GetInt(string key){
return GetInt(key,0); } public static intMGS GetInt(string key, int defaultValue){ string toDecrypt=PlayerPrefs.GetString(key);
if(string.IsNullOrEmpty(toDecrypt)) return defaultValue; string r=MGSecurity.Decrypt(toDecrypt); if(string.IsNullOrEmpty(r)) return defaultValue;
int i=defaultValue; int.TryParse(r, out i); return new intMGS(i); } public static stringMGS GetString(string key){ return GetString(key,""); }
public static stringMGS GetString(string key, string defaultValue){ string toDecrypt=PlayerPrefs.GetString(key); if(string.IsNullOrEmpty(toDecrypt)) return defaultValue;
string r=MGSecurity.Decrypt(toDecrypt); if(string.IsNullOrEmpty(r)) return defaultValue; return new stringMGS(r); } public static bool HasKey(string key){
return PlayerPrefs.HasKey(key); } public static void Save(){ PlayerPrefs.Save(); } public static void SetFloat(string key, float value){
// Numbers are stored as their ToString text, which GetFloat and GetInt parse back.
string c=MGSecurity.Encrypt(value.ToString()); PlayerPrefs.SetString(key, c); } public static void SetInt(string key, int value){ string c=MGSecurity.Encrypt(value.ToString());
PlayerPrefs.SetString(key, c); } public static void SetString(string key, string value){ string c=MGSecurity.Encrypt(value);
PlayerPrefs.SetString(key, c); } } [System.Serializable]
public struct stringMGS { private string crypted; public stringMGS(string s){ crypted=MGSecurity.Encrypt(s); } public static implicit operator stringMGS(string value){
// A default stringMGS reads as "". Here + concatenates the plain text and re-encrypts it, so
// "ab"+"c" stores the ciphertext of "abc".
return new stringMGS(value); } public static implicit operator string(stringMGS a){ return a.Get(); } public static stringMGS operator +(stringMGS a, string b){
return a.Get()+b; } public override string ToString(){ return Get().ToString(); } private string Get(){
if(string.IsNullOrEmpty(crypted)) return ""; return MGSecurity.Decrypt(crypted); } } }
