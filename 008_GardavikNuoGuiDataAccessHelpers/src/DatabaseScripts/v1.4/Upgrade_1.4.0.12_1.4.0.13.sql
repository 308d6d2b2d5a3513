-- No schema change from 1.4.0.12 to 1.4.0.13.
SELECT COUNT(*) FROM Version;
