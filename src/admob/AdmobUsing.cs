/*
 * AdmobInterface is declared in namespace admob; the scripts call it without one.
 */
global using admob;
