-- No schema change from 1.4.0.8 to 1.4.0.9.
SELECT COUNT(*) FROM Version;
